using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SybeNix.TfsPlugIn.Code;

namespace SybeNix.TfsPlugIn.UI.NewWorkItems
{
	/// <summary>
	/// Picks the project and work item type of new work items in a dialog. OK hands back a new
	/// info, which the property's setter stores; Cancel keeps the old value.
	/// </summary>
	internal class NewWorkItemInfoEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			var info = value as TfsNewWorkItemInfo;
			if (info == null)
				return value;

			var editorService = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
			using (var form = new NewWorkItemInfoEditForm())
			{
				form.Initialize((TfsNewWorkItemInfo)info.Clone());
				DialogResult result = editorService != null ? editorService.ShowDialog(form) : form.ShowDialog();
				return result == DialogResult.OK ? form.Result : value;
			}
		}
	}
}
