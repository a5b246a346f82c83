// Stand-in for the work-item server's client API (Microsoft.TeamFoundation.WorkItemTracking.Client),
// not the product's code: field definitions (server-wide, or as a work item type lists them with
// required flag, default and allowed values), the fields of a work item and their validation.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.TeamFoundation.WorkItemTracking.Client
{
    public enum FieldType
    {
        String,
        Integer,
        DateTime,
        PlainText,
        Html,
        TreePath,
        History,
        Double
    }

    public enum FieldStatus
    {
        Valid,
        InvalidEmpty,
        InvalidNotEmpty,
        InvalidFormat,
        InvalidListValue,
        InvalidOldValue,
        InvalidNotOldValue,
        InvalidEmptyOrOldValue,
        InvalidNotEmptyOrOldValue,
        InvalidValueInOtherField,
        InvalidValueNotInOtherField,
        InvalidUnknown,
        InvalidDate,
        InvalidTooLong,
        InvalidType,
        InvalidComputedField,
        InvalidPath,
        InvalidCharacters
    }

    /// <summary>
    /// Thrown when a field is given a value it does not take, or a work item with invalid fields is saved.
    /// </summary>
    [Serializable]
    public class ValidationException : Exception
    {
        public ValidationException(string message)
            : base(message)
        {
        }
    }

    public class FieldDefinition
    {
        private readonly WorkItemStore _store;
        private readonly XElement _element;
        private readonly XElement _typeField;

        /// <param name="typeField">The type's entry for the field, or null for the server-wide definition.</param>
        internal FieldDefinition(WorkItemStore store, XElement element, XElement typeField)
        {
            if (element == null)
            {
                throw new ArgumentException("The server defines no field '" + (string)typeField.Attribute("ref") + "'.");
            }

            _store = store;
            _element = element;
            _typeField = typeField;
        }

        public int Id
        {
            get { return (int)_element.Attribute("id"); }
        }

        public string Name
        {
            get { return (string)_element.Attribute("name"); }
        }

        public string ReferenceName
        {
            get { return (string)_element.Attribute("ref"); }
        }

        public string HelpText
        {
            get { return (string)(_typeField ?? _element).Attribute("help") ?? (string)_element.Attribute("help") ?? string.Empty; }
        }

        public bool CanSortBy
        {
            get { return (bool?)_element.Attribute("sortable") ?? true; }
        }

        public bool IsQueryable
        {
            get { return (bool?)_element.Attribute("queryable") ?? true; }
        }

        public bool IsComputed
        {
            get { return (bool?)_element.Attribute("computed") ?? false; }
        }

        public bool IsEditable
        {
            get { return (bool?)_element.Attribute("editable") ?? !IsComputed; }
        }

        public FieldType FieldType
        {
            get { return (FieldType)Enum.Parse(typeof(FieldType), (string)_element.Attribute("type") ?? "String"); }
        }

        public Type SystemType
        {
            get
            {
                switch (FieldType)
                {
                    case FieldType.Integer:
                        return typeof(int);
                    case FieldType.Double:
                        return typeof(double);
                    case FieldType.DateTime:
                        return typeof(DateTime);
                    default:
                        return typeof(string);
                }
            }
        }

        /// <summary>
        /// The type's allowed values; for the server-wide definition, those of every type of every project.
        /// </summary>
        public AllowedValuesCollection AllowedValues
        {
            get
            {
                IEnumerable<XElement> typeFields = _typeField != null
                    ? new[] { _typeField }
                    : TypeFields(type => true);
                return new AllowedValuesCollection(typeFields.SelectMany(f => f.Elements("value")).Select(v => v.Value).Distinct().ToList());
            }
        }

        /// <summary>
        /// The allowed values of the types that the filters leave: a filter on the project or on the
        /// work item type names it; a filter on another field keeps the types that allow its value there.
        /// </summary>
        public AllowedValuesCollection FilteredAllowedValues(FieldFilterList filters)
        {
            var values = TypeFields(type => filters.All(filter => Keeps(type, filter)))
                .SelectMany(f => f.Elements("value")).Select(v => v.Value).Distinct().ToList();
            return new AllowedValuesCollection(values);
        }

        private static bool Keeps(WorkItemType type, FieldFilter filter)
        {
            string value = Format(filter.Value);
            switch (filter.FieldDefinition.ReferenceName)
            {
                case "System.TeamProject":
                    return string.Equals(type.Project.Name, value, StringComparison.OrdinalIgnoreCase);
                case "System.WorkItemType":
                    return string.Equals(type.Name, value, StringComparison.OrdinalIgnoreCase);
                default:
                    return type.FieldDefinitions.Any(d => d.Id == filter.FieldDefinition.Id && d.Allows(value));
            }
        }

        private IEnumerable<XElement> TypeFields(Func<WorkItemType, bool> keep)
        {
            return _store.Projects.SelectMany(p => p.WorkItemTypes).Where(keep)
                .SelectMany(t => t.Element.Elements("field"))
                .Where(f => string.Equals((string)f.Attribute("ref"), ReferenceName, StringComparison.OrdinalIgnoreCase));
        }

        internal bool IsRequired
        {
            get { return _typeField != null && ((bool?)_typeField.Attribute("required") ?? false); }
        }

        internal bool HasAllowedValuesList
        {
            get { return _typeField != null && _typeField.Elements("value").Any(); }
        }

        /// <summary>
        /// A list of allowed values limits the field unless the type marks it limited="false" (suggestions).
        /// </summary>
        internal bool IsLimitedToAllowedValues
        {
            get { return HasAllowedValuesList && ((bool?)_typeField.Attribute("limited") ?? true); }
        }

        internal string Pattern
        {
            get { return _typeField == null ? null : (string)_typeField.Attribute("pattern"); }
        }

        internal object DefaultValue
        {
            get { return _typeField == null ? null : Convert((string)_typeField.Attribute("default")); }
        }

        internal bool Allows(string value)
        {
            return !IsLimitedToAllowedValues || AllowedValues.Any(v => string.Equals(v, value, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Only Valid, InvalidEmpty, InvalidListValue and InvalidFormat ever come from this stub,
        /// so the other FieldStatus values never arise here.
        /// </summary>
        internal FieldStatus Check(object value)
        {
            if (value == null)
            {
                return IsRequired ? FieldStatus.InvalidEmpty : FieldStatus.Valid;
            }

            if (!Allows(Format(value)))
            {
                return FieldStatus.InvalidListValue;
            }

            // The pattern is taken as a .NET regular expression that must match the whole text. In
            // the TFS client, the MATCH rule behind HasPatternMatch uses its own pattern letters
            // instead: A for a letter, N for a digit and X for any character.
            if (Pattern != null && !Regex.IsMatch(Format(value), "^(?:" + Pattern + ")$"))
            {
                return FieldStatus.InvalidFormat;
            }

            return FieldStatus.Valid;
        }

        /// <summary>
        /// The value in the field's type; null or an empty text gives null. Throws when it does not convert.
        /// </summary>
        internal object Convert(object value)
        {
            if (value == null || (value is string && (string)value == string.Empty))
            {
                return null;
            }

            try
            {
                if (SystemType == typeof(DateTime) && value is string)
                {
                    return DateTime.Parse((string)value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                }

                return System.Convert.ChangeType(value, SystemType, CultureInfo.InvariantCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                throw new ValidationException(string.Format("The value '{0}' is not of the type of field '{1}' ({2}).", value, Name, FieldType));
            }
        }

        internal static string Format(object value)
        {
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
            }

            var formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : value == null ? string.Empty : value.ToString();
        }
    }

    /// <summary>
    /// A field of a work item (or of one of its revisions, read-only).
    /// </summary>
    public class Field
    {
        private readonly WorkItem _workItem;
        private readonly FieldDefinition _definition;
        private readonly IDictionary<string, object> _values;
        private readonly IDictionary<string, object> _originalValues;
        private readonly bool _readOnly;

        internal Field(WorkItem workItem, FieldDefinition definition, IDictionary<string, object> values, IDictionary<string, object> originalValues, bool readOnly)
        {
            _workItem = workItem;
            _definition = definition;
            _values = values;
            _originalValues = originalValues;
            _readOnly = readOnly;
        }

        public int Id
        {
            get { return _definition.Id; }
        }

        public string Name
        {
            get { return _definition.Name; }
        }

        internal string ReferenceName
        {
            get { return _definition.ReferenceName; }
        }

        public object Value
        {
            get
            {
                object value;
                return _values.TryGetValue(ReferenceName, out value) ? value : null;
            }
            set
            {
                if (!IsEditable)
                {
                    throw new ValidationException(string.Format("Field '{0}' cannot be changed.", Name));
                }

                object converted = _definition.Convert(value);
                // This stub throws as soon as a value outside a limiting list is assigned. In the
                // TFS client, such an assignment is accepted and the field's Status becomes
                // InvalidListValue, and the failure only shows when the work item is validated or
                // saved.
                if (converted != null && !_definition.Allows(FieldDefinition.Format(converted)))
                {
                    throw new ValidationException(string.Format("'{0}' is not an allowed value of field '{1}'.", value, Name));
                }

                _workItem.SetValue(ReferenceName, converted);
            }
        }

        public object OriginalValue
        {
            get
            {
                object value;
                return _originalValues.TryGetValue(ReferenceName, out value) ? value : null;
            }
        }

        public bool IsDirty
        {
            get { return !Equals(Value, OriginalValue); }
        }

        public bool IsEditable
        {
            get { return !_readOnly && _definition.IsEditable; }
        }

        public bool IsComputed
        {
            get { return _definition.IsComputed; }
        }

        public bool IsRequired
        {
            get { return _definition.IsRequired; }
        }

        public bool HasAllowedValuesList
        {
            get { return _definition.HasAllowedValuesList; }
        }

        public bool IsLimitedToAllowedValues
        {
            get { return _definition.IsLimitedToAllowedValues; }
        }

        public bool HasPatternMatch
        {
            get { return _definition.Pattern != null; }
        }

        public FieldStatus Status
        {
            get { return _definition.Check(Value); }
        }

        public bool IsValid
        {
            get { return Status == FieldStatus.Valid; }
        }

        public WorkItem WorkItem
        {
            get { return _workItem; }
        }

        public FieldDefinition FieldDefinition
        {
            get { return _definition; }
        }

        public AllowedValuesCollection AllowedValues
        {
            get { return _definition.AllowedValues; }
        }
    }

    /// <summary>
    /// A condition "field = value" that narrows a field definition's allowed values.
    /// </summary>
    public class FieldFilter
    {
        public FieldFilter(FieldDefinition fieldDefinition, object value)
        {
            FieldDefinition = fieldDefinition;
            Value = value;
        }

        public FieldDefinition FieldDefinition { get; private set; }

        public object Value { get; private set; }
    }

    public class FieldFilterList : Collection<FieldFilter>
    {
        public new int Add(FieldFilter filter)
        {
            base.Add(filter);
            return Count - 1;
        }

        public int IndexOfFieldId(int id)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].FieldDefinition.Id == id)
                {
                    return i;
                }
            }

            return -1;
        }
    }

    public class FieldDefinitionCollection : ReadOnlyCollection<FieldDefinition>
    {
        internal FieldDefinitionCollection(IList<FieldDefinition> list) : base(list) { }
    }

    public class AllowedValuesCollection : ReadOnlyCollection<string>
    {
        internal AllowedValuesCollection(IList<string> list) : base(list) { }
    }

    public class FieldCollection : ReadOnlyCollection<Field>
    {
        internal FieldCollection(IList<Field> list) : base(list) { }

        /// <summary>
        /// The field with the name or reference name; throws when the work item has no such field.
        /// </summary>
        public Field this[string name]
        {
            get
            {
                Field field = this.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)
                                                       || string.Equals(f.ReferenceName, name, StringComparison.OrdinalIgnoreCase));
                if (field == null)
                {
                    throw new ArgumentException("The work item has no field '" + name + "'.", "name");
                }

                return field;
            }
        }
    }
}
