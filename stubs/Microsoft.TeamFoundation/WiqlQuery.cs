// Stand-in for the work-item server's query engine (not the product's code). It answers the queries
// the callers build: SELECT ... FROM WorkItems [WHERE condition AND condition ...] [ORDER BY ...], each
// condition "[field] = value", "[field] <> value" or "[field] CONTAINS value", with a value that is
// '@name' (from the context), a quoted text or a number. Comparisons ignore case; ORDER BY is ignored
// (results come by ID).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Microsoft.TeamFoundation.WorkItemTracking.Client
{
    internal sealed class WiqlQuery
    {
        private static readonly Regex QueryPattern = new Regex(
            @"^\s*SELECT\s+.+?\s+FROM\s+WorkItems(?:\s+WHERE\s+(?<where>.+?))?(?:\s+ORDER\s+BY\s+.+)?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private static readonly Regex ConditionPattern = new Regex(
            @"\G\s*(?<and>AND\s+)?\[(?<field>[^\]]+)\]\s*(?<op>=|<>|CONTAINS\b)\s*(?<value>@\w+|'(?:[^']|'')*'|-?\d+(?:\.\d+)?)\s*",
            RegexOptions.IgnoreCase);

        private readonly List<Tuple<string, string, string>> _conditions = new List<Tuple<string, string, string>>();

        internal WiqlQuery(string wiql, IDictionary context)
        {
            Match query = QueryPattern.Match(wiql ?? string.Empty);
            if (!query.Success)
            {
                throw new ArgumentException("Unsupported query: " + wiql, "wiql");
            }

            string where = query.Groups["where"].Value;
            int position = 0;
            while (position < where.Length)
            {
                Match condition = ConditionPattern.Match(where, position);
                if (!condition.Success || condition.Length == 0 || (_conditions.Count > 0) != condition.Groups["and"].Success)
                {
                    throw new ArgumentException("Unsupported condition at '" + where.Substring(position) + "' in query: " + wiql, "wiql");
                }

                _conditions.Add(Tuple.Create(condition.Groups["field"].Value, condition.Groups["op"].Value.ToUpperInvariant(), Operand(condition.Groups["value"].Value, context)));
                position += condition.Length;
            }
        }

        private static string Operand(string text, IDictionary context)
        {
            if (text.StartsWith("@"))
            {
                string name = text.Substring(1);
                if (context != null)
                {
                    foreach (DictionaryEntry entry in context)
                    {
                        if (string.Equals(Convert.ToString(entry.Key), name, StringComparison.OrdinalIgnoreCase))
                        {
                            return FieldDefinition.Format(entry.Value);
                        }
                    }
                }

                throw new ArgumentException("The query uses " + text + ", which the context does not give.", "context");
            }

            return text.StartsWith("'") ? text.Substring(1, text.Length - 2).Replace("''", "'") : text;
        }

        internal bool Matches(WorkItem item)
        {
            foreach (var condition in _conditions)
            {
                string value = FieldDefinition.Format(item.GetValue(ReferenceName(item.Store, condition.Item1)));
                bool holds;
                switch (condition.Item2)
                {
                    case "=":
                        // Values compare as the text FieldDefinition.Format gives, so a number in
                        // the query must be written exactly as that text. For example, 07 never
                        // matches a field holding 7 here, whereas the real engine compares values
                        // by the field's type.
                        holds = string.Equals(value, condition.Item3, StringComparison.OrdinalIgnoreCase);
                        break;
                    case "<>":
                        holds = !string.Equals(value, condition.Item3, StringComparison.OrdinalIgnoreCase);
                        break;
                    default:
                        holds = value.IndexOf(condition.Item3, StringComparison.OrdinalIgnoreCase) >= 0;
                        break;
                }

                if (!holds)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The reference name of a field given by reference name or by name.
        /// </summary>
        private static string ReferenceName(WorkItemStore store, string field)
        {
            foreach (FieldDefinition definition in store.FieldDefinitions)
            {
                if (string.Equals(definition.ReferenceName, field, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(definition.Name, field, StringComparison.OrdinalIgnoreCase))
                {
                    return definition.ReferenceName;
                }
            }

            throw new ArgumentException("The query names an unknown field: " + field, "wiql");
        }
    }
}
