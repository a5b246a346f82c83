/*
 * Wraps a CoreTestResultFieldsControl that fills the whole area and passes its sizing, loading and
 * storing through to it for one planned test case result item. Initialize must be called before
 * LoadFromItem, which needs both the module and the item's project. When there is no work item,
 * the control is enabled only if the project allows adding new items through the test wizard.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralvenor.VoyagerLibrary.Common;
using Ralvenor.VoyagerLibrary.WinForms.Base;
using SybeNix.Runtime.Code.BusinessLogic.TestPlansAndRuns.PlannedTestCases;
using SybeNix.TfsPlugIn.Code;
using SybeNix.TfsPlugIn.Code.BusinessObjectProperties;
using SybeNix.TfsPlugIn.Code.PlugIn;
using SybeNix.TfsPlugIn.Properties;
using SybeNix.TfsPlugIn.UI.ResultFields;
using DalvoVo;

namespace SybeNix.TfsPlugIn.UI
{
	public class TfsPlannedTestCaseResultItemControl : UserControlBase
	{
		#region __ Ctor __
		public TfsPlannedTestCaseResultItemControl()
		{
			InitializeComponent();
		}
		#endregion // __ Ctor __

		#region Minimum size
		/// <summary>
		/// Delegates in both directions, so the inner control's computed field height becomes this
		/// control's minimum height.
		/// </summary>
		public override Size MinimumSize
		{
			get
			{
				return this.coreFieldsControl.MinimumSize;
			}
			set
			{
				this.coreFieldsControl.MinimumSize = value;
			}
		}
		#endregion // Minimum size

		#region __ Initialization __
		public void Initialize(
			TfsConnectPlugInModule associatedModule,
			PlannedTestCaseResultItem ptcri,
			TfsTestResultFieldInfoCollection infos)
		{
			_ptcri = ptcri;
			_associatedModule = associatedModule;
			// The inner control sets its own font from the host while it builds its editors.
			this.coreFieldsControl.Initialize(infos);
			Font = (System.Drawing.Font)associatedModule.Host.GetObjectByName("font");
		}
		#endregion // __ Initialization __

		#region UpdateUI
		/// <summary>Update UI</summary>
		public void UpdateUI()
		{
			this.coreFieldsControl.UpdateUI();
		}
		#endregion // UpdateUI

		#region __ Event handlers __
		private void TfsPlannedTestCaseResultItemControl_Load(object sender, EventArgs e)
		{
			// Skipped in the designer, where Initialize has not run.
			if (DesignMode)
				return;

			UpdateUI();
		}
		#endregion // __ Event handlers __

		#region __ Helpers __
		public void LoadFromItem(TfsWorkItem item)
		{
			if (item == null)
			{
				// The settings are looked up through the planned item's project, which Initialize
				// must already have stored.
				ProjectPropertyGridProvider settings = (ProjectPropertyGridProvider)_associatedModule.FactorPropertyGridProvider(_ptcri.Project);
				Enabled = settings.TfsCanAddNewItemsThroughTestWizard;
			}
			else
			{
				Enabled = true;
			}

			this.coreFieldsControl.LoadFromItem(item);
		}
		/// <summary>
		/// The ref passes through, so a work item newly created by the inner control reaches the
		/// caller.
		/// </summary>
		public StoreResult StoreToItem(ref TfsWorkItem item)
		{
			return this.coreFieldsControl.StoreToItem(ref item);
		}
		#endregion // __ Helpers __

		#region __ Control fields __
		TfsConnectPlugInModule _associatedModule;
		PlannedTestCaseResultItem _ptcri;
		#endregion __ Control fields __

		#region __ Designer __
		private IContainer components;
		private CoreTestResultFieldsControl coreFieldsControl;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			coreFieldsControl = new CoreTestResultFieldsControl();
			SuspendLayout();

			// coreFieldsControl
			coreFieldsControl.Dock = DockStyle.Fill;
			coreFieldsControl.Location = new Point(0, 0);
			coreFieldsControl.Name = "coreFieldsControl";
			coreFieldsControl.Size = new Size(138, 155);
			coreFieldsControl.TabIndex = 0;

			// TfsPlannedTestCaseResultItemControl
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add(coreFieldsControl);
			Name = "TfsPlannedTestCaseResultItemControl";
			Size = new Size(138, 155);
			Load += TfsPlannedTestCaseResultItemControl_Load;
			ResumeLayout(false);
		}
		#endregion // __ Designer __
	}
}
