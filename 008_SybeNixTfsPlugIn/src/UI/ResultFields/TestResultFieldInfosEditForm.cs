/*
 * Dialog for editing the result-field settings. Initialize puts a Clone of each given info in the
 * list box and wraps every server field definition for the add combo box. The property grid edits
 * whichever list item is selected. Result then builds a new collection from the list in its
 * current order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.WinForms.Base;
using SybeNix.PlugInConnector.Specific.Tfs;
using SybeNix.TfsPlugIn.Code;
using SybeNix.TfsPlugIn.Code.PlugIn;
using SybeNix.TfsPlugIn.Properties;
using DalvoVo;
using VelbeLio;

namespace SybeNix.TfsPlugIn.UI.ResultFields
{
	/// <summary>
	/// Dialog that lists the result fields, adds one per server field definition, removes one after
	/// asking, and edits the selected one in a property grid. It works on copies; the list order
	/// becomes the order positions of <see cref="Result"/>.
	/// </summary>
	internal class TestResultFieldInfosEditForm : FormBase
	{
		public TestResultFieldInfosEditForm()
		{
			InitializeComponent();
		}

		public void Initialize(TfsTestResultFieldInfoCollection infos)
		{
			// Must be set here before Result or the add button is used, since both build objects
			// for this module.
			_module = infos.Module;
			foreach (TfsTestResultFieldInfo info in infos)
				fieldsListBox.Items.Add(info.Clone());

			foreach (TfsFieldDefinition definition in _module.ServerController.WorkItemStore.FieldDefinitions)
				definitionComboBox.Items.Add(new SRFieldDefinitionWrapper(new TfsFieldDefinitionElement(definition)));
			// The first definition is preselected when there is any, so the add button works
			// without picking one first.
			if (definitionComboBox.Items.Count > 0)
				definitionComboBox.SelectedIndex = 0;
		}

		/// <summary>
		/// The edited settings in list order.
		/// </summary>
		public TfsTestResultFieldInfoCollection Result
		{
			get
			{
				var result = new TfsTestResultFieldInfoCollection(_module);
				for (int i = 0; i < fieldsListBox.Items.Count; i++)
				{
					var info = (TfsTestResultFieldInfo)fieldsListBox.Items[i];
					((IOrderPosition)info).OrderPosition = i;
					result.Add(info);
				}
				return result;
			}
		}

		#region __ Event handlers __
		private void addButton_Click(object sender, EventArgs e)
		{
			var wrapper = definitionComboBox.SelectedItem as SRFieldDefinitionWrapper;
			if (wrapper == null)
				return;

			var info = new TfsTestResultFieldInfo(_module) { FieldDefinition = wrapper.FieldDefinition };
			// Selecting the new item at once shows it in the property grid through the selection
			// handler.
			fieldsListBox.SelectedIndex = fieldsListBox.Items.Add(info);
		}

		private void removeButton_Click(object sender, EventArgs e)
		{
			var info = fieldsListBox.SelectedItem as TfsTestResultFieldInfo;
			if (info == null)
				return;

			string question = string.Format(Resources.TfsPlugIn_SR_TestResultFieldInfosEditForm_ConfirmDelete, info.FieldDefinitionName);
			// Only a Yes answer removes the item; the question names its field definition.
			if (MessageBox.Show(this, question, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				fieldsListBox.Items.Remove(info);
		}

		private void fieldsListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// With nothing selected this is null and the grid shows nothing.
			propertyGrid.SelectedObject = fieldsListBox.SelectedItem;
		}
		#endregion // __ Event handlers __

		/// <summary>
		/// A server field definition as the add list shows it: its name and field type.
		/// </summary>
		private class SRFieldDefinitionWrapper
		{
			public SRFieldDefinitionWrapper(ITfsFieldDefinition fieldDefinition)
			{
				FieldDefinition = fieldDefinition;
			}

			public ITfsFieldDefinition FieldDefinition { get; private set; }

			public override string ToString()
			{
				return string.Format(Resources.TfsPlugIn_SR_SRFieldDefinitionWrapper_ToString_Full, FieldDefinition.Name, FieldDefinition.FieldType);
			}
		}

		#region __ Control fields __
		TfsConnectPlugInModule _module;
		#endregion // __ Control fields __

		#region __ Designer __
		private ListBox fieldsListBox;
		private ComboBox definitionComboBox;
		private PropertyGrid propertyGrid;

		private void InitializeComponent()
		{
			fieldsListBox = new ListBox { Dock = DockStyle.Fill, DisplayMember = "FieldDefinitionName", IntegralHeight = false };
			definitionComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
			propertyGrid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
			var addButton = new Button { Text = "+", Width = 30 };
			var removeButton = new Button { Text = "-", Width = 30 };
			var buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(404, 6) };
			var buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(485, 6) };

			var addPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
			addPanel.Controls.AddRange(new Control[] { definitionComboBox, addButton, removeButton });
			var listPanel = new Panel { Dock = DockStyle.Left, Width = 300 };
			listPanel.Controls.Add(fieldsListBox);
			listPanel.Controls.Add(addPanel);
			var buttonPanel = new Panel { Dock = DockStyle.Bottom, Height = 36 };
			buttonPanel.Controls.Add(buttonOK);
			buttonPanel.Controls.Add(buttonCancel);

			addButton.Click += addButton_Click;
			removeButton.Click += removeButton_Click;
			fieldsListBox.SelectedIndexChanged += fieldsListBox_SelectedIndexChanged;

			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(568, 360);
			Controls.Add(propertyGrid);
			Controls.Add(listPanel);
			Controls.Add(buttonPanel);
			MinimizeBox = false;
			MaximizeBox = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = Resources.TfsPlugIn_SR_FieldInfos_DisplayName;
			Name = "TestResultFieldInfosEditForm";
		}
		#endregion // __ Designer __
	}
}
