/*
 * Adapts a TFS field to ITfsField, passing its name and value straight through from the wrapped
 * field.
 */
using SybeNix.PlugInConnector.Specific.Tfs;
using SybeNix.TfsPlugIn.Properties;
using DalvoVo;

namespace SybeNix.TfsPlugIn.Code.PlugIn
{
	internal class TfsFieldElement : ITfsField
		{
		private readonly TfsField _field;

		public TfsFieldElement(TfsField field)
			{
			_field = field;
			}

		#region Implementation of ITfsField

		string ITfsField.Name
			{
			get { return _field.Name; }
			}

		object ITfsField.Value
			{
			get { return _field.Value; }
			}

		ITfsFieldDefinition ITfsField.FieldDefinition
			{
			// A new definition wrapper is created on each read, so two reads return different
			// objects.
			get { return new TfsFieldDefinitionElement(_field.FieldDefinition); }
			}

		#endregion

		public override string ToString()
			{
			return ((ITfsField) this).Name;
			}
		}
	}
