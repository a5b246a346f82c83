using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using DevExpress.Web.ASPxRichEdit.Forms;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.API.Native;

namespace DevExpress.Web.ASPxRichEdit {
	/// <summary>
	/// What the dialogs use of the control: the dialog popup it loads a dialog into, the merge fields of its data
	/// source, the file dialogs' file manager and its settings, styles and events, the work directory, the current
	/// work session, the images and the unit of measure.
	/// </summary>
	public partial class ASPxRichEdit : ASPxWebControl, INamingContainer {
		RichEditDialogControl dialogControl;
		RichEditDocumentSelectorSettings settingsDocumentSelector;
		readonly FileManagerStyles stylesFileManager = new FileManagerStyles();
		readonly ImagesRichEdit images = new ImagesRichEdit();
		RichEditWorkSession currentSession;

		/// <summary>
		/// The popup the dialogs open in; one of the control's child controls once a dialog is loaded.
		/// </summary>
		public RichEditDialogControl DialogControl {
			get {
				if(dialogControl == null)
					dialogControl = new RichEditDialogControl(this);
				return dialogControl;
			}
		}
		/// <summary>
		/// Loads the dialog of that name (the form class's name less "Form", e.g. "FindReplace") into the dialog
		/// popup, in place of the dialog loaded before.
		/// </summary>
		public RichEditDialogBase LoadDialogForm(string name) {
			Type formType = string.IsNullOrEmpty(name) ? null : typeof(RichEditDialogBase).Assembly.GetType(typeof(AlertForm).Namespace + "." + name + "Form", false);
			if(formType == null || formType.IsAbstract || !formType.IsSubclassOf(typeof(RichEditDialogBase)))
				throw new ArgumentException("There is no dialog named '" + name + "'.", "name");
			RichEditDialogBase form = (RichEditDialogBase)Activator.CreateInstance(formType);
			form.ID = formType.Name;
			if(DialogControl.Parent != this)
				Controls.Add(DialogControl);
			DialogControl.Controls.Clear();
			DialogControl.Controls.Add(form);
			return form;
		}
		/// <summary>
		/// The data source the merge fields come from: a DataTable, DataSet (its first table), or a list of
		/// objects whose properties are the fields.
		/// </summary>
		public object DataSource { get; set; }
		public MergeFieldName[] GetMergeFieldNames() {
			IListSource listSource = DataSource as IListSource;
			IList list = listSource != null ? listSource.GetList() : DataSource as IList;
			PropertyDescriptorCollection properties = null;
			ITypedList typedList = list as ITypedList;
			if(typedList != null)
				properties = typedList.GetItemProperties(null);
			else if(list != null && list.Count > 0)
				properties = TypeDescriptor.GetProperties(list[0]);
			if(properties == null)
				return new MergeFieldName[0];
			MergeFieldName[] result = new MergeFieldName[properties.Count];
			for(int i = 0; i < properties.Count; i++)
				result[i] = new MergeFieldName(properties[i].Name, properties[i].DisplayName);
			return result;
		}
		public RichEditDocumentSelectorSettings SettingsDocumentSelector {
			get {
				if(settingsDocumentSelector == null)
					settingsDocumentSelector = new RichEditDocumentSelectorSettings(null);
				return settingsDocumentSelector;
			}
		}
		public FileManagerStyles StylesFileManager { get { return stylesFileManager; } }
		public ImagesRichEdit Images { get { return images; } }
		public RichEditUnit MeasurementUnit { get; set; }
		/// <summary>
		/// The folder the file dialogs start from, application-relative ("~/Documents").
		/// </summary>
		public string WorkDirectory { get; set; } = "~/";
		public string GetWorkDirectory() {
			return WorkDirectory;
		}
		public RichEditWorkSession CurrentSession {
			get {
				if(currentSession == null)
					currentSession = new RichEditWorkSession();
				return currentSession;
			}
			set { currentSession = value; }
		}
		public ASPxFileManager CreateFileManager() {
			return new RichEditFileManager();
		}
		public ASPxFileManager CreateFolderManager() {
			return new RichEditFolderManager();
		}
		public event FileManagerFolderCreateEventHandler DocumentSelectorFolderCreating;
		public event FileManagerItemDeleteEventHandler DocumentSelectorItemDeleting;
		public event FileManagerItemMoveEventHandler DocumentSelectorItemMoving;
		public event FileManagerItemRenameEventHandler DocumentSelectorItemRenaming;
		public event FileManagerItemCopyEventHandler DocumentSelectorItemCopying;
		public event FileManagerFileUploadEventHandler DocumentSelectorFileUploading;
		public event FileManagerCloudProviderRequestEventHandler DocumentSelectorCloudProviderRequest;
		protected internal void RaiseDocumentSelectorFolderCreating(FileManagerFolderCreateEventArgs e) {
			if(DocumentSelectorFolderCreating != null)
				DocumentSelectorFolderCreating(this, e);
		}
		protected internal void RaiseDocumentSelectorItemDeleting(FileManagerItemDeleteEventArgs e) {
			if(DocumentSelectorItemDeleting != null)
				DocumentSelectorItemDeleting(this, e);
		}
		protected internal void RaiseDocumentSelectorItemMoving(FileManagerItemMoveEventArgs e) {
			if(DocumentSelectorItemMoving != null)
				DocumentSelectorItemMoving(this, e);
		}
		protected internal void RaiseDocumentSelectorItemRenaming(FileManagerItemRenameEventArgs e) {
			if(DocumentSelectorItemRenaming != null)
				DocumentSelectorItemRenaming(this, e);
		}
		protected internal void RaiseDocumentSelectorItemCopying(FileManagerItemCopyEventArgs e) {
			if(DocumentSelectorItemCopying != null)
				DocumentSelectorItemCopying(this, e);
		}
		protected internal void RaiseDocumentSelectorFileUploading(FileManagerFileUploadEventArgs e) {
			if(DocumentSelectorFileUploading != null)
				DocumentSelectorFileUploading(this, e);
		}
		protected internal void RaiseDocumentSelectorCloudProviderRequest(FileManagerCloudProviderRequestEventArgs e) {
			if(DocumentSelectorCloudProviderRequest != null)
				DocumentSelectorCloudProviderRequest(this, e);
		}
	}
}
