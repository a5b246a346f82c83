/*
 * Wraps a client library work item field, passing most properties straight through and converting
 * library types into this library's wrapper and enum types. Reading Value turns an
 * ArgumentOutOfRangeException from the library into null. Writing Value is skipped when the field
 * is not editable, and library validation errors are rethrown as TfsApiValidationException with a
 * formatted message. WorkItem, FieldDefinition and AllowedValues build a new wrapper on each
 * access rather than keeping one.
 */
using DalvoVo.Base;
using DalvoVo.Core;
using TfsResources = DalvoVo.Properties.Resources;

namespace DalvoVo {
	public class TfsField : BaseTfsObject {
		private readonly Microsoft.TeamFoundation.WorkItemTracking.Client.Field _field;

		internal TfsField(Microsoft.TeamFoundation.WorkItemTracking.Client.Field field) {
			_field = field;
		}

		public int ID {
			get { return _field.Id; }
		}

		public string Name {
			get { return _field.Name; }
		}

		public object Value {
			get {
				// The library can throw ArgumentOutOfRangeException when the value is read;
				// callers get null instead, so null means either an empty value or one that could
				// not be read.
				try {
					return _field.Value;
				}
				catch(System.ArgumentOutOfRangeException) {
					return null;
				}
			}
			set {
				// An assignment to a non-editable field returns without error and leaves the value
				// unchanged, so the setter alone does not tell callers that nothing was written.
				if(_field.IsEditable) {
					try {
						_field.Value = value;
					}
					catch(Microsoft.TeamFoundation.WorkItemTracking.Client.ValidationException ex) {
						// The message reads Value back through the getter, so it shows the value
						// read after the rejected assignment, or null if that read fails; the
						// library exception is kept as the inner exception.
						string message = string.Format(TfsResources.SR_TfsField_Value_ValidationException, Name, Value, ex.Message);
						throw new TfsApiValidationException(message, ex);
					}
				}
			}
		}

		public object OriginalValue {
			get { return _field.OriginalValue; }
		}

		public bool HasAllowedValuesList {
			get { return _field.HasAllowedValuesList; }
		}

		public bool HasPatternMatch {
			get { return _field.HasPatternMatch; }
		}

		public bool IsLimitedToAllowedValues {
			get { return _field.IsLimitedToAllowedValues; }
		}

		public bool IsRequired {
			get { return _field.IsRequired; }
		}

		public bool IsValid {
			get { return _field.IsValid; }
		}

		public bool IsDirty {
			get { return _field.IsDirty; }
		}

		public bool IsEditable {
			get { return _field.IsEditable; }
		}

		public bool IsComputed {
			get { return _field.IsComputed; }
		}

		/// <summary>
		/// Each call wraps the owning work item anew, so two reads give distinct wrapper instances.
		/// </summary>
		public TfsWorkItem WorkItem {
			get { return new TfsWorkItem(_field.WorkItem); }
		}

		public TfsFieldStatus Status {
			get { return ConvertFieldStatus(_field.Status); }
		}

		/// <summary>
		/// Maps each library field status one-to-one onto the same-named TfsFieldStatus member; any
		/// status not listed throws ArgumentOutOfRangeException, which the Status getter passes on
		/// to its caller.
		/// </summary>
		internal static TfsFieldStatus ConvertFieldStatus(Microsoft.TeamFoundation.WorkItemTracking.Client.FieldStatus fieldStatus) {
			switch(fieldStatus) {
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldStatus.Valid: return TfsFieldStatus.Valid;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldStatus.InvalidEmpty: return TfsFieldStatus.InvalidEmpty;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldStatus.InvalidNotEmpty: return TfsFieldStatus.InvalidNotEmpty;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldStatus.InvalidFormat: return TfsFieldStatus.InvalidFormat;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldStatus.InvalidListValue: return TfsFieldStatus.InvalidListValue;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldStatus.InvalidOldValue: return TfsFieldStatus.InvalidOldValue;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldStatus.InvalidNotOldValue: return TfsFieldStatus.InvalidNotOldValue;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldStatus.InvalidEmptyOrOldValue: return TfsFieldStatus.InvalidEmptyOrOldValue;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldStatus.InvalidNotEmptyOrOldValue: return TfsFieldStatus.InvalidNotEmptyOrOldValue;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldStatus.InvalidValueInOtherField: return TfsFieldStatus.InvalidValueInOtherField;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldStatus.InvalidValueNotInOtherField: return TfsFieldStatus.InvalidValueNotInOtherField;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldStatus.InvalidUnknown: return TfsFieldStatus.InvalidUnknown;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldStatus.InvalidDate: return TfsFieldStatus.InvalidDate;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldStatus.InvalidTooLong: return TfsFieldStatus.InvalidTooLong;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldStatus.InvalidType: return TfsFieldStatus.InvalidType;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldStatus.InvalidComputedField: return TfsFieldStatus.InvalidComputedField;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldStatus.InvalidPath: return TfsFieldStatus.InvalidPath;
				case Microsoft.TeamFoundation.WorkItemTracking.Client.FieldStatus.InvalidCharacters: return TfsFieldStatus.InvalidCharacters;
				default: throw new System.ArgumentOutOfRangeException("fieldStatus");
			}
		}

		public TfsFieldDefinition FieldDefinition {
			get { return new TfsFieldDefinition(_field.FieldDefinition); }
		}

		public TfsAllowedValuesCollection AllowedValues {
			get { return new TfsAllowedValuesCollection(_field.AllowedValues); }
		}
	}
}
