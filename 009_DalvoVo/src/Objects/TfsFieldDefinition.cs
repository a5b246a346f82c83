/*
 * Wraps a client library field definition, exposing its metadata as pass-through properties and
 * converting the library field type into TfsFieldType. Allowed values come back as a fresh string
 * list built on each call. The list is either unfiltered or narrowed by a field filter list, whose
 * underlying library object is handed to the library.
 */
using DalvoVo.Base;

namespace DalvoVo {
	public class TfsFieldDefinition : BaseTfsObject {
		private readonly Microsoft.TeamFoundation.WorkItemTracking.Client.FieldDefinition _fieldDefinition;

		internal TfsFieldDefinition(Microsoft.TeamFoundation.WorkItemTracking.Client.FieldDefinition fieldDefinition) {
			_fieldDefinition = fieldDefinition;
		}

		public int ID {
			get { return _fieldDefinition.Id; }
		}

		public string Name {
			get { return _fieldDefinition.Name; }
		}

		public bool CanSortBy {
			get { return _fieldDefinition.CanSortBy; }
		}

		public string HelpText {
			get { return _fieldDefinition.HelpText; }
		}

		public bool IsComputed {
			get { return _fieldDefinition.IsComputed; }
		}

		public bool IsEditable {
			get { return _fieldDefinition.IsEditable; }
		}

		public bool IsQueryable {
			get { return _fieldDefinition.IsQueryable; }
		}

		public string ReferenceName {
			get { return _fieldDefinition.ReferenceName; }
		}

		/// <summary>
		/// Unwraps the filter list and copies the library result into a new list; a null filterList
		/// throws NullReferenceException before the library is called.
		/// </summary>
		public TfsAllowedValuesCollection FilteredAllowedValues(TfsFieldFilterList filterList) {
			return new TfsAllowedValuesCollection(_fieldDefinition.FilteredAllowedValues(filterList.Underlying));
		}

		public System.Type SystemType {
			get { return _fieldDefinition.SystemType; }
		}

		public TfsFieldType FieldType {
			get { return ConvertFieldType(_fieldDefinition.FieldType); }
		}

		/// <summary>
		/// Maps each of the eight library field types onto the same-named TfsFieldType member; any
		/// other value throws ArgumentOutOfRangeException, which the FieldType getter passes on to
		/// callers.
		/// </summary>
		internal static TfsFieldType ConvertFieldType(Microsoft.TeamFoundation.WorkItemTracking.Client.FieldType fieldType) {
			switch(fieldType) {
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldType.String: return TfsFieldType.String;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldType.Integer: return TfsFieldType.Integer;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldType.DateTime: return TfsFieldType.DateTime;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldType.PlainText: return TfsFieldType.PlainText;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldType.Html: return TfsFieldType.Html;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldType.TreePath: return TfsFieldType.TreePath;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldType.History: return TfsFieldType.History;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldType.Double: return TfsFieldType.Double;
				default: throw new System.ArgumentOutOfRangeException("fieldType");
			}
		}

		public TfsAllowedValuesCollection AllowedValues {
			get { return new TfsAllowedValuesCollection(_fieldDefinition.AllowedValues); }
		}
	}
}
