using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SybeNix.TfsPlugIn.Code;

namespace SybeNix.TfsPlugIn.UI.ResultFields
{
	/// <summary>
	/// Edits the result-field settings in their own dialog. OK hands back a new collection, which
	/// the property's setter stores; Cancel keeps the old value.
	/// </summary>
	internal class TestResultFieldInfosEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			var infos = value as TfsTestResultFieldInfoCollection;
			if (infos == null)
				return value;

			var editorService = provider == null ? null : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
			using (var form = new TestResultFieldInfosEditForm())
			{
				form.Initialize(infos);
				DialogResult result = editorService != null ? editorService.ShowDialog(form) : form.ShowDialog();
				return result == DialogResult.OK ? form.Result : value;
			}
		}
	}
}
