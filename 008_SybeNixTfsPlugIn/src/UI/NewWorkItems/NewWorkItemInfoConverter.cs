using System;
using System.ComponentModel;
using System.Globalization;
using SybeNix.TfsPlugIn.Code;
using SybeNix.TfsPlugIn.Properties;

namespace SybeNix.TfsPlugIn.UI.NewWorkItems
{
	/// <summary>
	/// Shows the new-work-item setting in the property grid as its project and work item type.
	/// </summary>
	internal class NewWorkItemInfoConverter : TypeConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			var info = value as TfsNewWorkItemInfo;
			if (destinationType == typeof(string) && info != null)
			{
				string typeName = info.WorkItemType == null ? string.Empty : info.WorkItemType.Name;
				return string.Format(culture, Resources.TfsPlugIn_SR_NewWorkItemInfosConverter_ConvertTo_New_work_item_info, info.ProjectName, typeName);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
