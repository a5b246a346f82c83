/*
 * Dialog that shows the plug-in's connection settings in a property grid. Initialize must supply
 * the module and settings before the form loads, because the Load handler builds the grid's object
 * from them. On load the form restores its saved window state, centers itself on its parent and
 * fills the grid; on closing it saves its state again. OK and Cancel close the dialog with the
 * matching result, and the link label asks the host to run a command.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.WinForms.Persistance;
using Ralvenor.VoyagerLibrary.WinForms.Base;
using SybeNix.Runtime.Code.BusinessLogic.Projects.Settings;
using SybeNix.TfsPlugIn.Code.PlugIn;
using SybeNix.TfsPlugIn.Properties;

namespace SybeNix.TfsPlugIn.UI
{
	public class TfsConnectConfigurationForm : FormBase
	{
		#region __ Ctor __
		public TfsConnectConfigurationForm()
		{
			InitializeComponent();
		}
		#endregion // __ Ctor __

		#region Initialization
		public void Initialize(TfsConnectPlugInModule module, IDynamicSettingsProvider settings)
		{
			_module = module;
			_settings = settings;

			Font = (System.Drawing.Font)module.Host.GetObjectByName("font");
		}
		#endregion // Initialization

		#region __ Helpers __
		private void updateUI()
		{
		}
		private void fillItemToControls()
		{
			// The grid edits whatever object the module's factory builds for these settings.
			propertyGrid.SelectedObject = _module.FactorPropertyGridProvider(_settings);
		}
		private void initiallyFillLists()
		{
		}
		#endregion // __ Helpers __

		#region __ Event handlers __
		private void TfsConnectConfigurationForm_Load(object sender, EventArgs e)
		{
			WinFormsPersistanceHelper.RestoreState(this);

			CenterToParent();
			initiallyFillLists();
			fillItemToControls();
			updateUI();
		}
		private void TfsConnectConfigurationForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			WinFormsPersistanceHelper.SaveState(this);
		}
		private void teamExplorerLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The host method and command are looked up by name, so both strings must match names
			// the host knows.
			_module.Host.ExecuteMethod("ExecuteOnlineCommand", new object[] { "CmdTfsExplorer2008" });
		}
		#endregion // __ Event handlers __

		#region __ Control fields __
		TfsConnectPlugInModule _module = null;
		IDynamicSettingsProvider _settings;
		#endregion // __ Control fields __

		#region __ Designer __
		private IContainer components;
		private Panel panel3;
		private Button buttonOK;
		private Button buttonCancel;
		private LinkLabel teamExplorerLinkLabel;
		private PropertyGrid propertyGrid;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new ComponentResourceManager(typeof(TfsConnectConfigurationForm));
			panel3 = new Panel();
			propertyGrid = new PropertyGrid();
			teamExplorerLinkLabel = new LinkLabel();
			buttonOK = new Button();
			buttonCancel = new Button();
			panel3.SuspendLayout();
			SuspendLayout();

			// panel3
			resources.ApplyResources(panel3, "panel3");
			panel3.Controls.Add(propertyGrid);
			panel3.Controls.Add(teamExplorerLinkLabel);
			panel3.Controls.Add(buttonOK);
			panel3.Controls.Add(buttonCancel);
			panel3.Name = "panel3";

			// propertyGrid
			resources.ApplyResources(propertyGrid, "propertyGrid");
			propertyGrid.Name = "propertyGrid";
			propertyGrid.ToolbarVisible = false;

			// teamExplorerLinkLabel
			resources.ApplyResources(teamExplorerLinkLabel, "teamExplorerLinkLabel");
			teamExplorerLinkLabel.Name = "teamExplorerLinkLabel";
			teamExplorerLinkLabel.TabStop = true;
			teamExplorerLinkLabel.UseCompatibleTextRendering = true;
			teamExplorerLinkLabel.LinkClicked += teamExplorerLinkLabel_LinkClicked;

			// buttonOK
			resources.ApplyResources(buttonOK, "buttonOK");
			buttonOK.DialogResult = DialogResult.OK;
			buttonOK.Name = "buttonOK";

			// buttonCancel
			resources.ApplyResources(buttonCancel, "buttonCancel");
			buttonCancel.DialogResult = DialogResult.Cancel;
			buttonCancel.Name = "buttonCancel";

			// TfsConnectConfigurationForm
			AcceptButton = buttonOK;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.None;
			CancelButton = buttonCancel;
			Controls.Add(panel3);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "TfsConnectConfigurationForm";
			ShowIcon = false;
			ShowInTaskbar = false;
			FormClosing += TfsConnectConfigurationForm_FormClosing;
			Load += TfsConnectConfigurationForm_Load;
			panel3.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion // __ Designer __
	}
}
