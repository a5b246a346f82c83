// Stand-in for the vendor web library's JSON conversion of the values a control sends to and reads from its
// client script. It hands the work on to Newtonsoft.Json: tables (IDictionary) become objects whose keys are
// written as text (an enum or integer key as its number, in ascending order), lists become arrays, enum values
// their numbers; read back, objects become Hashtables, arrays ArrayLists and integral numbers Int32 (Int64 when
// they do not fit).
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DevExpress.Web.Internal {
	public class JSONOptions {
		public JSONOptions(bool useDoubleQuotesMark, bool useFormatting, bool addRoundBrackets) {
			UseDoubleQuotesMark = useDoubleQuotesMark;
			UseFormatting = useFormatting;
			AddRoundBrackets = addRoundBrackets;
		}
		public bool UseDoubleQuotesMark { get; set; }
		/// <summary>Indented output.</summary>
		public bool UseFormatting { get; set; }
		/// <summary>The JSON in round brackets, so that a script can evaluate it as an expression.</summary>
		public bool AddRoundBrackets { get; set; }
		/// <summary>Characters outside ASCII written as \u escapes.</summary>
		public bool EnableTruncatedUnicodeNumbers { get; set; }
	}
	public static class HtmlConvertor {
		public static string ToJSON(object value) {
			return ToJSON(value, new JSONOptions(true, false, false));
		}
		public static string ToJSON(object value, JSONOptions options) {
			StringWriter text = new StringWriter(CultureInfo.InvariantCulture);
			using(JsonTextWriter writer = new JsonTextWriter(text)) {
				writer.QuoteChar = options.UseDoubleQuotesMark ? '"' : '\'';
				writer.Formatting = options.UseFormatting ? Formatting.Indented : Formatting.None;
				writer.StringEscapeHandling = options.EnableTruncatedUnicodeNumbers ? StringEscapeHandling.EscapeNonAscii : StringEscapeHandling.Default;
				Write(writer, value);
			}
			return options.AddRoundBrackets ? "(" + text + ")" : text.ToString();
		}
		static void Write(JsonWriter writer, object value) {
			IDictionary dictionary = value as IDictionary;
			if(dictionary != null) {
				writer.WriteStartObject();
				foreach(object key in dictionary.Keys.Cast<object>().OrderBy(k => k, KeyComparer.Instance)) {
					writer.WritePropertyName(KeyText(key));
					Write(writer, dictionary[key]);
				}
				writer.WriteEndObject();
			}
			else if(value is Enum)
				writer.WriteValue(Convert.ToInt64(value, CultureInfo.InvariantCulture));
			else if(value is IEnumerable && !(value is string)) {
				writer.WriteStartArray();
				foreach(object item in (IEnumerable)value)
					Write(writer, item);
				writer.WriteEndArray();
			}
			else if(value == null || value is string || value is char || value is bool || value.GetType().IsPrimitive || value is decimal)
				writer.WriteValue(value);
			else
				JToken.FromObject(value).WriteTo(writer);
		}
		static string KeyText(object key) {
			if(key is Enum)
				return Convert.ToInt64(key, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
			return Convert.ToString(key, CultureInfo.InvariantCulture);
		}
		/// <summary>Number keys in numeric order before other keys in ordinal order.</summary>
		class KeyComparer : System.Collections.Generic.IComparer<object> {
			public static readonly KeyComparer Instance = new KeyComparer();
			public int Compare(object x, object y) {
				long a, b;
				bool xIsNumber = long.TryParse(KeyText(x), NumberStyles.Integer, CultureInfo.InvariantCulture, out a);
				bool yIsNumber = long.TryParse(KeyText(y), NumberStyles.Integer, CultureInfo.InvariantCulture, out b);
				if(xIsNumber && yIsNumber)
					return a.CompareTo(b);
				if(xIsNumber != yIsNumber)
					return xIsNumber ? -1 : 1;
				return string.CompareOrdinal(KeyText(x), KeyText(y));
			}
		}
		public static T FromJSON<T>(string json) {
			using(JsonTextReader reader = new JsonTextReader(new StringReader(json))) {
				reader.DateParseHandling = DateParseHandling.None;
				reader.FloatParseHandling = FloatParseHandling.Double;
				return (T)ToValue(JToken.ReadFrom(reader));
			}
		}
		static object ToValue(JToken token) {
			switch(token.Type) {
				case JTokenType.Object:
					Hashtable table = new Hashtable();
					foreach(JProperty property in ((JObject)token).Properties())
						table[property.Name] = ToValue(property.Value);
					return table;
				case JTokenType.Array:
					ArrayList list = new ArrayList();
					foreach(JToken item in (JArray)token)
						list.Add(ToValue(item));
					return list;
				case JTokenType.Integer:
					long number = token.Value<long>();
					return number >= int.MinValue && number <= int.MaxValue ? (object)(int)number : number;
				case JTokenType.Null:
				case JTokenType.Undefined:
					return null;
				default:
					return ((JValue)token).Value;
			}
		}
	}
}
