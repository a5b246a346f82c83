/*
 * Adapts a field definition from the TFS data layer to the plug-in connector's
 * ITfsFieldDefinition. Its members are implemented explicitly, so they are only reachable through
 * the interface. Each getter reads the wrapped object at the time it is called. The field type is
 * translated case by case between two enums whose members share names.
 */
using System;
using SybeNix.PlugInConnector.Specific.Tfs;
using DalvoVo;

namespace SybeNix.TfsPlugIn.Code.PlugIn
	{
	internal class TfsFieldDefinitionElement : ITfsFieldDefinition
		{
		private readonly TfsFieldDefinition _fieldDefinition;

		public TfsFieldDefinitionElement(TfsFieldDefinition fieldDefinition)
			{
			_fieldDefinition = fieldDefinition;
			}

		#region Implementation of ITfsFieldDefinition

		int ITfsFieldDefinition.ID
			{
			get { return _fieldDefinition.ID; }
			}

		string ITfsFieldDefinition.Name
			{
			get { return _fieldDefinition.Name; }
			}

		PlugInConnector.Specific.Tfs.TfsFieldType ITfsFieldDefinition.FieldType
			{
			get
				{
				switch(_fieldDefinition.FieldType)
					{
					case DalvoVo.TfsFieldType.String:
						return PlugInConnector.Specific.Tfs.TfsFieldType.String;
					case DalvoVo.TfsFieldType.Integer:
						return PlugInConnector.Specific.Tfs.TfsFieldType.Integer;
					case DalvoVo.TfsFieldType.DateTime:
						return PlugInConnector.Specific.Tfs.TfsFieldType.DateTime;
					case DalvoVo.TfsFieldType.Double:
						return PlugInConnector.Specific.Tfs.TfsFieldType.Double;
					case DalvoVo.TfsFieldType.Html:
						return PlugInConnector.Specific.Tfs.TfsFieldType.Html;
					case DalvoVo.TfsFieldType.PlainText:
						return PlugInConnector.Specific.Tfs.TfsFieldType.PlainText;
					case DalvoVo.TfsFieldType.TreePath:
						return PlugInConnector.Specific.Tfs.TfsFieldType.TreePath;
					case DalvoVo.TfsFieldType.History:
						return PlugInConnector.Specific.Tfs.TfsFieldType.History;
					default:
						// Any source value without a case above throws, so a new member in the
						// data-layer enum needs its own case here.
						throw new ArgumentOutOfRangeException();
					}
				}
			}

		string[] ITfsFieldDefinition.AllowedValues
			{
			// A new array is built with ToArray each time the property is read.
			get { return _fieldDefinition.AllowedValues.ToArray(); }
			}

		#endregion

		public override string ToString()
			{
			// The cast is needed because Name is implemented explicitly and is not visible on the
			// class itself.
			return ((ITfsFieldDefinition) this).Name;
			}
		}
	}
