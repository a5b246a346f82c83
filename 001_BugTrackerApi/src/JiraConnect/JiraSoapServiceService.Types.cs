// The generated proxy's completion delegates and event-argument classes, and the data classes its
// operations use, with the members that its callers read.
namespace BugTrackerApi.JiraConnect {
    public delegate void getCommentCompletedEventHandler(object sender, getCommentCompletedEventArgs e);
    public partial class getCommentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getCommentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteComment Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteComment)(this.results[0])); }
        }
    }
    public delegate void getConfigurationCompletedEventHandler(object sender, getConfigurationCompletedEventArgs e);
    public partial class getConfigurationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getConfigurationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteConfiguration Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteConfiguration)(this.results[0])); }
        }
    }
    public delegate void createGroupCompletedEventHandler(object sender, createGroupCompletedEventArgs e);
    public partial class createGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal createGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteGroup Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteGroup)(this.results[0])); }
        }
    }
    public delegate void getServerInfoCompletedEventHandler(object sender, getServerInfoCompletedEventArgs e);
    public partial class getServerInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getServerInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteServerInfo Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteServerInfo)(this.results[0])); }
        }
    }
    public delegate void getGroupCompletedEventHandler(object sender, getGroupCompletedEventArgs e);
    public partial class getGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteGroup Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteGroup)(this.results[0])); }
        }
    }
    public delegate void createUserCompletedEventHandler(object sender, createUserCompletedEventArgs e);
    public partial class createUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal createUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteUser Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteUser)(this.results[0])); }
        }
    }
    public delegate void getUserCompletedEventHandler(object sender, getUserCompletedEventArgs e);
    public partial class getUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteUser Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteUser)(this.results[0])); }
        }
    }
    public delegate void loginCompletedEventHandler(object sender, loginCompletedEventArgs e);
    public partial class loginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal loginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public string Result {
            get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); }
        }
    }
    public delegate void getVersionsCompletedEventHandler(object sender, getVersionsCompletedEventArgs e);
    public partial class getVersionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getVersionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteVersion[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteVersion[])(this.results[0])); }
        }
    }
    public delegate void getComponentsCompletedEventHandler(object sender, getComponentsCompletedEventArgs e);
    public partial class getComponentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getComponentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteComponent[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteComponent[])(this.results[0])); }
        }
    }
    public delegate void getIssueCompletedEventHandler(object sender, getIssueCompletedEventArgs e);
    public partial class getIssueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getIssueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteIssue Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteIssue)(this.results[0])); }
        }
    }
    public delegate void createIssueCompletedEventHandler(object sender, createIssueCompletedEventArgs e);
    public partial class createIssueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal createIssueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteIssue Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteIssue)(this.results[0])); }
        }
    }
    public delegate void updateIssueCompletedEventHandler(object sender, updateIssueCompletedEventArgs e);
    public partial class updateIssueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal updateIssueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteIssue Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteIssue)(this.results[0])); }
        }
    }
    public delegate void deleteIssueCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void getAvailableActionsCompletedEventHandler(object sender, getAvailableActionsCompletedEventArgs e);
    public partial class getAvailableActionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getAvailableActionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteNamedObject[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteNamedObject[])(this.results[0])); }
        }
    }
    public delegate void getSubTaskIssueTypesCompletedEventHandler(object sender, getSubTaskIssueTypesCompletedEventArgs e);
    public partial class getSubTaskIssueTypesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getSubTaskIssueTypesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteIssueType[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteIssueType[])(this.results[0])); }
        }
    }
    public delegate void createProjectCompletedEventHandler(object sender, createProjectCompletedEventArgs e);
    public partial class createProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal createProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteProject Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteProject)(this.results[0])); }
        }
    }
    public delegate void updateProjectCompletedEventHandler(object sender, updateProjectCompletedEventArgs e);
    public partial class updateProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal updateProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteProject Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteProject)(this.results[0])); }
        }
    }
    public delegate void getProjectByKeyCompletedEventHandler(object sender, getProjectByKeyCompletedEventArgs e);
    public partial class getProjectByKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getProjectByKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteProject Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteProject)(this.results[0])); }
        }
    }
    public delegate void removeAllRoleActorsByProjectCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void getPrioritiesCompletedEventHandler(object sender, getPrioritiesCompletedEventArgs e);
    public partial class getPrioritiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getPrioritiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemotePriority[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemotePriority[])(this.results[0])); }
        }
    }
    public delegate void getResolutionsCompletedEventHandler(object sender, getResolutionsCompletedEventArgs e);
    public partial class getResolutionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getResolutionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteResolution[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteResolution[])(this.results[0])); }
        }
    }
    public delegate void getIssueTypesCompletedEventHandler(object sender, getIssueTypesCompletedEventArgs e);
    public partial class getIssueTypesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getIssueTypesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteIssueType[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteIssueType[])(this.results[0])); }
        }
    }
    public delegate void getStatusesCompletedEventHandler(object sender, getStatusesCompletedEventArgs e);
    public partial class getStatusesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getStatusesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteStatus[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteStatus[])(this.results[0])); }
        }
    }
    public delegate void getIssueTypesForProjectCompletedEventHandler(object sender, getIssueTypesForProjectCompletedEventArgs e);
    public partial class getIssueTypesForProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getIssueTypesForProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteIssueType[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteIssueType[])(this.results[0])); }
        }
    }
    public delegate void getProjectRolesCompletedEventHandler(object sender, getProjectRolesCompletedEventArgs e);
    public partial class getProjectRolesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getProjectRolesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteProjectRole[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteProjectRole[])(this.results[0])); }
        }
    }
    public delegate void getProjectRoleCompletedEventHandler(object sender, getProjectRoleCompletedEventArgs e);
    public partial class getProjectRoleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getProjectRoleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteProjectRole Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteProjectRole)(this.results[0])); }
        }
    }
    public delegate void getProjectRoleActorsCompletedEventHandler(object sender, getProjectRoleActorsCompletedEventArgs e);
    public partial class getProjectRoleActorsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getProjectRoleActorsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteProjectRoleActors Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteProjectRoleActors)(this.results[0])); }
        }
    }
    public delegate void getDefaultRoleActorsCompletedEventHandler(object sender, getDefaultRoleActorsCompletedEventArgs e);
    public partial class getDefaultRoleActorsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getDefaultRoleActorsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteRoleActors Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteRoleActors)(this.results[0])); }
        }
    }
    public delegate void removeAllRoleActorsByNameAndTypeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void deleteProjectRoleCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void updateProjectRoleCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void createProjectRoleCompletedEventHandler(object sender, createProjectRoleCompletedEventArgs e);
    public partial class createProjectRoleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal createProjectRoleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteProjectRole Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteProjectRole)(this.results[0])); }
        }
    }
    public delegate void isProjectRoleNameUniqueCompletedEventHandler(object sender, isProjectRoleNameUniqueCompletedEventArgs e);
    public partial class isProjectRoleNameUniqueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal isProjectRoleNameUniqueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); }
        }
    }
    public delegate void addActorsToProjectRoleCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void removeActorsFromProjectRoleCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void addDefaultActorsToProjectRoleCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void removeDefaultActorsFromProjectRoleCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void getAssociatedNotificationSchemesCompletedEventHandler(object sender, getAssociatedNotificationSchemesCompletedEventArgs e);
    public partial class getAssociatedNotificationSchemesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getAssociatedNotificationSchemesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteScheme[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteScheme[])(this.results[0])); }
        }
    }
    public delegate void getAssociatedPermissionSchemesCompletedEventHandler(object sender, getAssociatedPermissionSchemesCompletedEventArgs e);
    public partial class getAssociatedPermissionSchemesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getAssociatedPermissionSchemesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteScheme[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteScheme[])(this.results[0])); }
        }
    }
    public delegate void deleteProjectCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void getProjectByIdCompletedEventHandler(object sender, getProjectByIdCompletedEventArgs e);
    public partial class getProjectByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getProjectByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteProject Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteProject)(this.results[0])); }
        }
    }
    public delegate void getCustomFieldsCompletedEventHandler(object sender, getCustomFieldsCompletedEventArgs e);
    public partial class getCustomFieldsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getCustomFieldsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteField[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteField[])(this.results[0])); }
        }
    }
    public delegate void getCommentsCompletedEventHandler(object sender, getCommentsCompletedEventArgs e);
    public partial class getCommentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getCommentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteComment[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteComment[])(this.results[0])); }
        }
    }
    public delegate void getFavouriteFiltersCompletedEventHandler(object sender, getFavouriteFiltersCompletedEventArgs e);
    public partial class getFavouriteFiltersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getFavouriteFiltersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteFilter[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteFilter[])(this.results[0])); }
        }
    }
    public delegate void releaseVersionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void archiveVersionCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void getFieldsForEditCompletedEventHandler(object sender, getFieldsForEditCompletedEventArgs e);
    public partial class getFieldsForEditCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getFieldsForEditCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteField[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteField[])(this.results[0])); }
        }
    }
    public delegate void getSubTaskIssueTypesForProjectCompletedEventHandler(object sender, getSubTaskIssueTypesForProjectCompletedEventArgs e);
    public partial class getSubTaskIssueTypesForProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getSubTaskIssueTypesForProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteIssueType[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteIssueType[])(this.results[0])); }
        }
    }
    public delegate void addUserToGroupCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void removeUserFromGroupCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void getSecurityLevelCompletedEventHandler(object sender, getSecurityLevelCompletedEventArgs e);
    public partial class getSecurityLevelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getSecurityLevelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteSecurityLevel Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteSecurityLevel)(this.results[0])); }
        }
    }
    public delegate void logoutCompletedEventHandler(object sender, logoutCompletedEventArgs e);
    public partial class logoutCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal logoutCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); }
        }
    }
    public delegate void addCommentCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void getProjectWithSchemesByIdCompletedEventHandler(object sender, getProjectWithSchemesByIdCompletedEventArgs e);
    public partial class getProjectWithSchemesByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getProjectWithSchemesByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteProject Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteProject)(this.results[0])); }
        }
    }
    public delegate void getSecurityLevelsCompletedEventHandler(object sender, getSecurityLevelsCompletedEventArgs e);
    public partial class getSecurityLevelsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getSecurityLevelsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteSecurityLevel[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteSecurityLevel[])(this.results[0])); }
        }
    }
    public delegate void getProjectAvatarsCompletedEventHandler(object sender, getProjectAvatarsCompletedEventArgs e);
    public partial class getProjectAvatarsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getProjectAvatarsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteAvatar[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteAvatar[])(this.results[0])); }
        }
    }
    public delegate void setProjectAvatarCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void getProjectAvatarCompletedEventHandler(object sender, getProjectAvatarCompletedEventArgs e);
    public partial class getProjectAvatarCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getProjectAvatarCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteAvatar Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteAvatar)(this.results[0])); }
        }
    }
    public delegate void deleteProjectAvatarCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void getNotificationSchemesCompletedEventHandler(object sender, getNotificationSchemesCompletedEventArgs e);
    public partial class getNotificationSchemesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getNotificationSchemesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteScheme[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteScheme[])(this.results[0])); }
        }
    }
    public delegate void getPermissionSchemesCompletedEventHandler(object sender, getPermissionSchemesCompletedEventArgs e);
    public partial class getPermissionSchemesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getPermissionSchemesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemotePermissionScheme[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemotePermissionScheme[])(this.results[0])); }
        }
    }
    public delegate void getAllPermissionsCompletedEventHandler(object sender, getAllPermissionsCompletedEventArgs e);
    public partial class getAllPermissionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getAllPermissionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemotePermission[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemotePermission[])(this.results[0])); }
        }
    }
    public delegate void createPermissionSchemeCompletedEventHandler(object sender, createPermissionSchemeCompletedEventArgs e);
    public partial class createPermissionSchemeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal createPermissionSchemeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemotePermissionScheme Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemotePermissionScheme)(this.results[0])); }
        }
    }
    public delegate void addPermissionToCompletedEventHandler(object sender, addPermissionToCompletedEventArgs e);
    public partial class addPermissionToCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal addPermissionToCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemotePermissionScheme Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemotePermissionScheme)(this.results[0])); }
        }
    }
    public delegate void deletePermissionFromCompletedEventHandler(object sender, deletePermissionFromCompletedEventArgs e);
    public partial class deletePermissionFromCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal deletePermissionFromCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemotePermissionScheme Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemotePermissionScheme)(this.results[0])); }
        }
    }
    public delegate void deletePermissionSchemeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void createIssueWithSecurityLevelCompletedEventHandler(object sender, createIssueWithSecurityLevelCompletedEventArgs e);
    public partial class createIssueWithSecurityLevelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal createIssueWithSecurityLevelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteIssue Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteIssue)(this.results[0])); }
        }
    }
    public delegate void addAttachmentsToIssueCompletedEventHandler(object sender, addAttachmentsToIssueCompletedEventArgs e);
    public partial class addAttachmentsToIssueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal addAttachmentsToIssueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); }
        }
    }
    public delegate void getAttachmentsFromIssueCompletedEventHandler(object sender, getAttachmentsFromIssueCompletedEventArgs e);
    public partial class getAttachmentsFromIssueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getAttachmentsFromIssueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteAttachment[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteAttachment[])(this.results[0])); }
        }
    }
    public delegate void hasPermissionToEditCommentCompletedEventHandler(object sender, hasPermissionToEditCommentCompletedEventArgs e);
    public partial class hasPermissionToEditCommentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal hasPermissionToEditCommentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); }
        }
    }
    public delegate void editCommentCompletedEventHandler(object sender, editCommentCompletedEventArgs e);
    public partial class editCommentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal editCommentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteComment Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteComment)(this.results[0])); }
        }
    }
    public delegate void getFieldsForActionCompletedEventHandler(object sender, getFieldsForActionCompletedEventArgs e);
    public partial class getFieldsForActionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getFieldsForActionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteField[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteField[])(this.results[0])); }
        }
    }
    public delegate void progressWorkflowActionCompletedEventHandler(object sender, progressWorkflowActionCompletedEventArgs e);
    public partial class progressWorkflowActionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal progressWorkflowActionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteIssue Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteIssue)(this.results[0])); }
        }
    }
    public delegate void getIssueByIdCompletedEventHandler(object sender, getIssueByIdCompletedEventArgs e);
    public partial class getIssueByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getIssueByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteIssue Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteIssue)(this.results[0])); }
        }
    }
    public delegate void addWorklogWithNewRemainingEstimateCompletedEventHandler(object sender, addWorklogWithNewRemainingEstimateCompletedEventArgs e);
    public partial class addWorklogWithNewRemainingEstimateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal addWorklogWithNewRemainingEstimateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteWorklog Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteWorklog)(this.results[0])); }
        }
    }
    public delegate void addWorklogAndAutoAdjustRemainingEstimateCompletedEventHandler(object sender, addWorklogAndAutoAdjustRemainingEstimateCompletedEventArgs e);
    public partial class addWorklogAndAutoAdjustRemainingEstimateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal addWorklogAndAutoAdjustRemainingEstimateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteWorklog Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteWorklog)(this.results[0])); }
        }
    }
    public delegate void addWorklogAndRetainRemainingEstimateCompletedEventHandler(object sender, addWorklogAndRetainRemainingEstimateCompletedEventArgs e);
    public partial class addWorklogAndRetainRemainingEstimateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal addWorklogAndRetainRemainingEstimateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteWorklog Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteWorklog)(this.results[0])); }
        }
    }
    public delegate void deleteWorklogWithNewRemainingEstimateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void deleteWorklogAndAutoAdjustRemainingEstimateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void deleteWorklogAndRetainRemainingEstimateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void updateWorklogWithNewRemainingEstimateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void updateWorklogAndAutoAdjustRemainingEstimateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void updateWorklogAndRetainRemainingEstimateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void getWorklogsCompletedEventHandler(object sender, getWorklogsCompletedEventArgs e);
    public partial class getWorklogsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getWorklogsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteWorklog[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteWorklog[])(this.results[0])); }
        }
    }
    public delegate void hasPermissionToCreateWorklogCompletedEventHandler(object sender, hasPermissionToCreateWorklogCompletedEventArgs e);
    public partial class hasPermissionToCreateWorklogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal hasPermissionToCreateWorklogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); }
        }
    }
    public delegate void hasPermissionToDeleteWorklogCompletedEventHandler(object sender, hasPermissionToDeleteWorklogCompletedEventArgs e);
    public partial class hasPermissionToDeleteWorklogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal hasPermissionToDeleteWorklogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); }
        }
    }
    public delegate void hasPermissionToUpdateWorklogCompletedEventHandler(object sender, hasPermissionToUpdateWorklogCompletedEventArgs e);
    public partial class hasPermissionToUpdateWorklogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal hasPermissionToUpdateWorklogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); }
        }
    }
    public delegate void getResolutionDateByKeyCompletedEventHandler(object sender, getResolutionDateByKeyCompletedEventArgs e);
    public partial class getResolutionDateByKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getResolutionDateByKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public System.DateTime Result {
            get { this.RaiseExceptionIfNecessary(); return ((System.DateTime)(this.results[0])); }
        }
    }
    public delegate void getResolutionDateByIdCompletedEventHandler(object sender, getResolutionDateByIdCompletedEventArgs e);
    public partial class getResolutionDateByIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getResolutionDateByIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public System.DateTime Result {
            get { this.RaiseExceptionIfNecessary(); return ((System.DateTime)(this.results[0])); }
        }
    }
    public delegate void getIssueCountForFilterCompletedEventHandler(object sender, getIssueCountForFilterCompletedEventArgs e);
    public partial class getIssueCountForFilterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getIssueCountForFilterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public long Result {
            get { this.RaiseExceptionIfNecessary(); return ((long)(this.results[0])); }
        }
    }
    public delegate void getIssuesFromTextSearchCompletedEventHandler(object sender, getIssuesFromTextSearchCompletedEventArgs e);
    public partial class getIssuesFromTextSearchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getIssuesFromTextSearchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteIssue[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteIssue[])(this.results[0])); }
        }
    }
    public delegate void getIssuesFromTextSearchWithProjectCompletedEventHandler(object sender, getIssuesFromTextSearchWithProjectCompletedEventArgs e);
    public partial class getIssuesFromTextSearchWithProjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getIssuesFromTextSearchWithProjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteIssue[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteIssue[])(this.results[0])); }
        }
    }
    public delegate void getIssuesFromJqlSearchCompletedEventHandler(object sender, getIssuesFromJqlSearchCompletedEventArgs e);
    public partial class getIssuesFromJqlSearchCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getIssuesFromJqlSearchCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteIssue[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteIssue[])(this.results[0])); }
        }
    }
    public delegate void deleteUserCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void updateGroupCompletedEventHandler(object sender, updateGroupCompletedEventArgs e);
    public partial class updateGroupCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal updateGroupCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteGroup Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteGroup)(this.results[0])); }
        }
    }
    public delegate void deleteGroupCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void refreshCustomFieldsCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    public delegate void getSavedFiltersCompletedEventHandler(object sender, getSavedFiltersCompletedEventArgs e);
    public partial class getSavedFiltersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getSavedFiltersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteFilter[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteFilter[])(this.results[0])); }
        }
    }
    public delegate void addBase64EncodedAttachmentsToIssueCompletedEventHandler(object sender, addBase64EncodedAttachmentsToIssueCompletedEventArgs e);
    public partial class addBase64EncodedAttachmentsToIssueCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal addBase64EncodedAttachmentsToIssueCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public bool Result {
            get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[0])); }
        }
    }
    public delegate void createProjectFromObjectCompletedEventHandler(object sender, createProjectFromObjectCompletedEventArgs e);
    public partial class createProjectFromObjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal createProjectFromObjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteProject Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteProject)(this.results[0])); }
        }
    }
    public delegate void getSecuritySchemesCompletedEventHandler(object sender, getSecuritySchemesCompletedEventArgs e);
    public partial class getSecuritySchemesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getSecuritySchemesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteScheme[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteScheme[])(this.results[0])); }
        }
    }
    public delegate void addVersionCompletedEventHandler(object sender, addVersionCompletedEventArgs e);
    public partial class addVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal addVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteVersion Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteVersion)(this.results[0])); }
        }
    }
    public delegate void getIssuesFromFilterCompletedEventHandler(object sender, getIssuesFromFilterCompletedEventArgs e);
    public partial class getIssuesFromFilterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getIssuesFromFilterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteIssue[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteIssue[])(this.results[0])); }
        }
    }
    public delegate void getIssuesFromFilterWithLimitCompletedEventHandler(object sender, getIssuesFromFilterWithLimitCompletedEventArgs e);
    public partial class getIssuesFromFilterWithLimitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getIssuesFromFilterWithLimitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteIssue[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteIssue[])(this.results[0])); }
        }
    }
    public delegate void getIssuesFromTextSearchWithLimitCompletedEventHandler(object sender, getIssuesFromTextSearchWithLimitCompletedEventArgs e);
    public partial class getIssuesFromTextSearchWithLimitCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getIssuesFromTextSearchWithLimitCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteIssue[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteIssue[])(this.results[0])); }
        }
    }
    public delegate void getProjectsNoSchemesCompletedEventHandler(object sender, getProjectsNoSchemesCompletedEventArgs e);
    public partial class getProjectsNoSchemesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal getProjectsNoSchemesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public RemoteProject[] Result {
            get { this.RaiseExceptionIfNecessary(); return ((RemoteProject[])(this.results[0])); }
        }
    }
    public delegate void setNewProjectAvatarCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(AbstractNamedRemoteEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteIssue))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteAttachment))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public abstract partial class AbstractRemoteEntity {
        private string idField;
        public string id {
            get { return this.idField; }
            set { this.idField = value; }
        }
    }
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteStatus))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemotePriority))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteResolution))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteIssueType))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteVersion))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteComponent))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public abstract partial class AbstractNamedRemoteEntity : AbstractRemoteEntity {
        private string nameField;
        public string name {
            get { return this.nameField; }
            set { this.nameField = value; }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteIssue : AbstractRemoteEntity {
        private RemoteVersion[] affectsVersionsField;
        private string assigneeField;
        private RemoteComponent[] componentsField;
        private RemoteCustomFieldValue[] customFieldValuesField;
        private string descriptionField;
        private System.Nullable<System.DateTime> duedateField;
        private string environmentField;
        private RemoteVersion[] fixVersionsField;
        private string keyField;
        private string priorityField;
        private string reporterField;
        private string resolutionField;
        private string statusField;
        private string summaryField;
        private string typeField;
        private System.Nullable<long> votesField;
        public RemoteVersion[] affectsVersions {
            get { return this.affectsVersionsField; }
            set { this.affectsVersionsField = value; }
        }
        public string assignee {
            get { return this.assigneeField; }
            set { this.assigneeField = value; }
        }
        public RemoteComponent[] components {
            get { return this.componentsField; }
            set { this.componentsField = value; }
        }
        public RemoteCustomFieldValue[] customFieldValues {
            get { return this.customFieldValuesField; }
            set { this.customFieldValuesField = value; }
        }
        public string description {
            get { return this.descriptionField; }
            set { this.descriptionField = value; }
        }
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> duedate {
            get { return this.duedateField; }
            set { this.duedateField = value; }
        }
        public string environment {
            get { return this.environmentField; }
            set { this.environmentField = value; }
        }
        public RemoteVersion[] fixVersions {
            get { return this.fixVersionsField; }
            set { this.fixVersionsField = value; }
        }
        public string key {
            get { return this.keyField; }
            set { this.keyField = value; }
        }
        public string priority {
            get { return this.priorityField; }
            set { this.priorityField = value; }
        }
        public string reporter {
            get { return this.reporterField; }
            set { this.reporterField = value; }
        }
        public string resolution {
            get { return this.resolutionField; }
            set { this.resolutionField = value; }
        }
        public string status {
            get { return this.statusField; }
            set { this.statusField = value; }
        }
        public string summary {
            get { return this.summaryField; }
            set { this.summaryField = value; }
        }
        public string type {
            get { return this.typeField; }
            set { this.typeField = value; }
        }
        [System.Xml.Serialization.SoapElementAttribute(IsNullable=true)]
        public System.Nullable<long> votes {
            get { return this.votesField; }
            set { this.votesField = value; }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteCustomFieldValue {
        private string customfieldIdField;
        private string keyField;
        private string[] valuesField;
        public string customfieldId {
            get { return this.customfieldIdField; }
            set { this.customfieldIdField = value; }
        }
        public string key {
            get { return this.keyField; }
            set { this.keyField = value; }
        }
        public string[] values {
            get { return this.valuesField; }
            set { this.valuesField = value; }
        }
    }
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteUser))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteGroup))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public abstract partial class RemoteEntity {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteUser : RemoteEntity {
        private string fullnameField;
        private string nameField;
        public string fullname {
            get { return this.fullnameField; }
            set { this.fullnameField = value; }
        }
        public string name {
            get { return this.nameField; }
            set { this.nameField = value; }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteGroup : RemoteEntity {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteAttachment : AbstractRemoteEntity {
        private string filenameField;
        public string filename {
            get { return this.filenameField; }
            set { this.filenameField = value; }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteStatus : AbstractNamedRemoteEntity {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemotePriority : AbstractNamedRemoteEntity {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteResolution : AbstractNamedRemoteEntity {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteIssueType : AbstractNamedRemoteEntity {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteVersion : AbstractNamedRemoteEntity {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteComponent : AbstractNamedRemoteEntity {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteAvatar {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteComment {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteConfiguration {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteField {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteFieldValue {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteFilter {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteNamedObject {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemotePermission {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemotePermissionMapping {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemotePermissionScheme {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteProject {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteProjectRole {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteProjectRoleActors {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteRoleActor {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteRoleActors {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteScheme {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteSecurityLevel {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteServerInfo {
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://beans.soap.rpc.jira.atlassian.com")]
    public partial class RemoteWorklog {
    }
}
