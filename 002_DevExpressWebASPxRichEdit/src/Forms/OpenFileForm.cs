/*
 * Builds the rich edit's open-document dialog around a file manager control. The dialog adds the
 * file manager to its content group, then styles it and copies the editor's document selector
 * settings onto it. It also roots the file manager at the editor's work directory and opens it in
 * the current file's folder when that folder lies under the work directory. Delete, move and
 * rename requests are cancelled with a localized error when the target file is open in a work
 * session. Each handled file manager event is then passed on to the editor's matching document
 * selector event. PopulateContentGroup must run before PrepareChildControls, which uses the
 * FileManager it stores.
 */
namespace DevExpress.Web.ASPxRichEdit.Forms {
	using System;
	using System.Text;
    using System.Web.UI;
    using System.Web;
    using System.Web.UI.WebControls;
    using DevExpress.Web;
    using DevExpress.Web.Internal;
    using DevExpress.Web.ASPxRichEdit;
    using DevExpress.Web.ASPxRichEdit.Localization;
    using DevExpress.Web.ASPxRichEdit.Internal;
    using DevExpress.Utils;
    using DevExpress.Web.Office.Internal;
    using DevExpress.Web.FormLayout.Internal.RuntimeHelpers;
    using DevExpress.Web.Office;

    public class OpenFileForm : RichEditDialogBase {
        #region Properties
        protected ASPxFileManager FileManager { get; set; }
        #endregion
        /// <summary>
        /// Creates the file manager, keeps it in FileManager for later preparation, and adds it to
        /// the group as an item with an empty, hidden caption.
        /// </summary>
        protected override void PopulateContentGroup(LayoutGroup group) {
            this.FileManager = CreateFileManager();
            DialogsHelper.CreateItem(group.Items, "", this.FileManager).ShowCaption = DefaultBoolean.False;
        }
        /// <summary>
        /// The default implementation asks the editor to create the file manager, so subclasses can
        /// supply their own instance here.
        /// </summary>
        protected virtual ASPxFileManager CreateFileManager() {
            return RichEdit.CreateFileManager();
        }
        /// <summary>
        /// Gives the file manager a fixed server ID and client instance name, which client code can
        /// use to find it. It then applies borders, styles and settings, and finally names the form
        /// layout on the client.
        /// </summary>
        protected override void PrepareChildControls() {
            base.PrepareChildControls();
            this.FileManager.ID = "FileManager";
            this.FileManager.ClientInstanceName = "FileManager";
            this.FileManager.Border.BorderStyle = BorderStyle.None;
            // PrepareFileManager later sets this width to 35 percent, so the final width comes
            // from there.
            this.FileManager.Styles.FolderContainer.Width = new Unit(250, UnitType.Pixel);
            this.FileManager.Styles.File.Margins.Margin = Unit.Pixel(1);
            PrepareFileManager();
            this.MainFormLayout.ClientInstanceName = GetClientInstanceName("OpenFileFormLayout");
        }
        protected void PrepareFileManager() {
            this.FileManager.Styles.CopyFrom(RichEdit.StylesFileManager);
            this.FileManager.ControlStyle.CopyFrom(RichEdit.StylesFileManager.Control);
            FileManager.Settings.Assign(RichEdit.SettingsDocumentSelector.CommonSettings);
            FileManager.SettingsEditing.Assign(RichEdit.SettingsDocumentSelector.EditingSettings);
            FileManager.SettingsFolders.Assign(RichEdit.SettingsDocumentSelector.FoldersSettings);
            FileManager.SettingsToolbar.Assign(RichEdit.SettingsDocumentSelector.ToolbarSettings);
            FileManager.SettingsUpload.Assign(RichEdit.SettingsDocumentSelector.UploadSettings);
            FileManager.SettingsPermissions.Assign(RichEdit.SettingsDocumentSelector.PermissionSettings);
            FileManager.SettingsFileList.Assign(RichEdit.SettingsDocumentSelector.FileListSettings);
            FileManager.SettingsAdaptivity.Enabled = true;

            // Confines browsing to the editor's work directory.
            FileManager.Settings.RootFolder = RichEdit.GetWorkDirectory();
            string currentFileName = RichEdit.CurrentSession.CurrentFileName;
            // Stays empty when no file is open; otherwise holds the normalized folder that
            // contains the current file.
            string currentFileFolder = string.IsNullOrEmpty(currentFileName) ? "" : UrlUtils.NormalizeRelativePath(System.IO.Path.GetDirectoryName(currentFileName));
            string workFolderPhisicalPath = UrlUtils.ResolvePhysicalPath(RichEdit.GetWorkDirectory());
            // Both paths are lower-cased first, so a difference only in letter case still counts
            // as a match. The work folder path is then removed from the file folder to get the
            // start folder. For example, "c:\site\docs\letters" under "c:\site\docs" leaves
            // "\letters".
            if(IsCurrentFileLocatedBelowWorkingFolder(workFolderPhisicalPath.ToLower(), currentFileFolder.ToLower()))
                FileManager.Settings.InitialFolder = currentFileFolder.Replace(workFolderPhisicalPath, "");

            FileManager.ClientSideEvents.CustomCommand = RichEdit.SettingsDocumentSelector.CustomCommand;
            // Each event is first checked by this form and then forwarded to the editor.
            FileManager.FolderCreating += new FileManagerFolderCreateEventHandler(FileManager_FolderCreating);
            FileManager.ItemDeleting += new FileManagerItemDeleteEventHandler(FileManager_ItemDeleting);
            FileManager.ItemMoving += new FileManagerItemMoveEventHandler(FileManager_ItemMoving);
            FileManager.ItemRenaming += new FileManagerItemRenameEventHandler(FileManager_ItemRenaming);
            FileManager.FileUploading += new FileManagerFileUploadEventHandler(FileManager_FileUploading);
            FileManager.ItemCopying += new FileManagerItemCopyEventHandler(FileManager_ItemCopying);
            FileManager.CloudProviderRequest += new FileManagerCloudProviderRequestEventHandler(FileManager_CloudProviderRequest);
            FileManager.ClientSideEvents.CustomCommand = RichEdit.SettingsDocumentSelector.CustomCommand;
            FileManager.Styles.FolderContainer.Width = Unit.Percentage(35);
        }
        /// <summary>
        /// A plain, case-sensitive prefix test on the two strings, so callers pass both paths
        /// already lower-cased.
        /// </summary>
        protected bool IsCurrentFileLocatedBelowWorkingFolder(string workingFolderPath, string fileLocatedFolderPath) {
            return fileLocatedFolderPath.StartsWith(workingFolderPath);
        }
        protected void FileManager_FolderCreating(object sender, DevExpress.Web.FileManagerFolderCreateEventArgs e) {
            RichEdit.RaiseDocumentSelectorFolderCreating(e);
        }
        /// <summary>
        /// Sets an error text and cancels the deletion when the file is open in a work session. The
        /// editor's event is raised either way, so its handlers see Cancel already set.
        /// </summary>
        void FileManager_ItemDeleting(object source, DevExpress.Web.FileManagerItemDeleteEventArgs e) {
            if(CheckDeletingFileIsOpened(e.Item.RelativeName)) {
                e.ErrorText = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.FileManager_OpenedFileDeleteErrorText);
                e.Cancel = true;
            }
            RichEdit.RaiseDocumentSelectorItemDeleting(e);
        }
        /// <summary>
        /// Works like the delete check, but uses the move error text.
        /// </summary>
        protected void FileManager_ItemMoving(object sender, DevExpress.Web.FileManagerItemMoveEventArgs e) {
            string name = e.Item.RelativeName;
            if(CheckDeletingFileIsOpened(name)) {
                e.ErrorText = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.FileManager_OpenedFileMoveErrorText);
                e.Cancel = true;
            }
            RichEdit.RaiseDocumentSelectorItemMoving(e);
        }
        /// <summary>
        /// Works like the delete check, but uses the rename error text.
        /// </summary>
        protected void FileManager_ItemRenaming(object sender, DevExpress.Web.FileManagerItemRenameEventArgs e) {
            string name = e.Item.RelativeName;
            if(CheckDeletingFileIsOpened(name)) {
                e.ErrorText = ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.FileManager_OpenedFileRenameErrorText);
                e.Cancel = true;
            }
            RichEdit.RaiseDocumentSelectorItemRenaming(e);
        }
        protected void FileManager_FileUploading(object sender, DevExpress.Web.FileManagerFileUploadEventArgs e) {
            RichEdit.RaiseDocumentSelectorFileUploading(e);
        }
        protected void FileManager_ItemCopying(object sender, DevExpress.Web.FileManagerItemCopyEventArgs e) {
            RichEdit.RaiseDocumentSelectorItemCopying(e);
        }
        protected void FileManager_CloudProviderRequest(object source, DevExpress.Web.FileManagerCloudProviderRequestEventArgs e) {
            RichEdit.RaiseDocumentSelectorCloudProviderRequest(e);
        }
        /// <summary>
        /// Turns the relative name into a physical path under the work directory. A null or empty
        /// name is passed on unchanged. The method returns true only when the multi-user check
        /// reports the file as opened.
        /// </summary>
        protected bool CheckDeletingFileIsOpened(string filePath) {
            if(!string.IsNullOrEmpty(filePath)) {
                filePath = UrlUtils.ResolvePhysicalPath(RichEdit.GetWorkDirectory() + filePath);
            }
            return WorkSessions.DetectMultiUserDeletingConflict(filePath) == MultiUserConflict.FileIsOpened;
        }
        /// <summary>
        /// Returns the CSS class that marks this dialog.
        /// </summary>
        protected override string GetDialogCssClassName() {
            return "dxreDlgOpenFileForm";
        }
    }
}
