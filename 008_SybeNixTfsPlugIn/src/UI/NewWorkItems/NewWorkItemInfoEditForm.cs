/*
 * Dialog for picking the project and work item type of new work items. Initialize fills the
 * project list from the info's module. Selecting a project, by the user or by Initialize itself,
 * refills the type list through projectComboBox_SelectedIndexChanged. OK writes both choices into
 * the info object Initialize received, which Result returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.WinForms.Base;
using SybeNix.PlugInConnector.Specific.Tfs;
using SybeNix.TfsPlugIn.Code;
using SybeNix.TfsPlugIn.Properties;

namespace SybeNix.TfsPlugIn.UI.NewWorkItems
{
	/// <summary>
	/// Dialog with the server's projects (and "no project") and the work item types of the chosen
	/// project. OK writes the choice into <see cref="Result"/>.
	/// </summary>
	internal class NewWorkItemInfoEditForm : FormBase
	{
		public NewWorkItemInfoEditForm()
		{
			InitializeComponent();
		}

		public void Initialize(TfsNewWorkItemInfo info)
		{
			// Stored before the project list is filled, because selecting a project there fires
			// the handler that reads _info.Module.
			_info = info;
			ITfsProject current = info.Project;
			string currentTypeName = info.WorkItemType == null ? null : info.WorkItemType.Name;

			projectComboBox.Items.Add(Resources.TfsPlugIn_SR_TestResultTfsProjectIDConverter_NoProject);
			projectComboBox.SelectedIndex = 0;
			foreach (ITfsProject project in ((ITfsConnect)info.Module).GetProjects())
			{
				int index = projectComboBox.Items.Add(project);
				if (current != null && project.ID == current.ID)
					projectComboBox.SelectedIndex = index;
			}

			// Runs after the project loop, since the type list only has items once the matching
			// project's selection has filled it; with no match it stays empty and nothing is
			// selected.
			foreach (ITfsWorkItemType type in typeComboBox.Items)
				if (string.Equals(type.Name, currentTypeName, StringComparison.OrdinalIgnoreCase))
					typeComboBox.SelectedItem = type;
		}

		public TfsNewWorkItemInfo Result
		{
			get { return _info; }
		}

		#region __ Event handlers __
		private void projectComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			typeComboBox.Items.Clear();
			var project = projectComboBox.SelectedItem as ITfsProject;
			if (project != null)
				typeComboBox.Items.AddRange(((ITfsConnect)_info.Module).GetWorkItemTypes(project));
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// The "no project" entry is a string, so it gives null here.
			_info.Project = projectComboBox.SelectedItem as ITfsProject;
			_info.WorkItemType = typeComboBox.SelectedItem as ITfsWorkItemType;
		}
		#endregion // __ Event handlers __

		#region __ Control fields __
		TfsNewWorkItemInfo _info;
		#endregion // __ Control fields __

		#region __ Designer __
		private ComboBox projectComboBox;
		private ComboBox typeComboBox;

		private void InitializeComponent()
		{
			projectComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(8, 8), Width = 300 };
			typeComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(8, 40), Width = 300 };
			var buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 76) };
			var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(233, 76) };

			projectComboBox.SelectedIndexChanged += projectComboBox_SelectedIndexChanged;
			buttonOK.Click += buttonOK_Click;

			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(316, 108);
			Controls.AddRange(new Control[] { projectComboBox, typeComboBox, buttonOK, buttonCancel });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = Resources.TfsPlugIn_SR_NewWorkItemInfo_DisplayName;
			Name = "NewWorkItemInfoEditForm";
		}
		#endregion // __ Designer __
	}
}
