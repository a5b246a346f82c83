// Rest of the generated SOAP client class: the operations whose callback fields and events the other
// pieces declare but no piece holds, the end of createProjectRole, and the delegate fields behind the
// events whose accessors or completion callbacks use them.
namespace BugTrackerApi.JiraConnect {
    public partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// These delegate fields hold completion subscribers: the event accessors further down add
        /// to and remove from them, and the completion callbacks invoke them directly, because an
        /// event with explicit add and remove cannot be raised by name. A null field means nobody
        /// is subscribed, and the callback then skips building event args.
        /// </summary>
        private getAvailableActionsCompletedEventHandler getAvailableActionsCompletedHandlers;
        private getSubTaskIssueTypesCompletedEventHandler getSubTaskIssueTypesCompletedHandlers;
        private createProjectCompletedEventHandler createProjectCompletedHandlers;
        private updateProjectCompletedEventHandler updateProjectCompletedHandlers;
        private getProjectByKeyCompletedEventHandler getProjectByKeyCompletedHandlers;
        private removeAllRoleActorsByProjectCompletedEventHandler removeAllRoleActorsByProjectCompletedHandlers;
        private getPrioritiesCompletedEventHandler getPrioritiesCompletedHandlers;
        private getResolutionsCompletedEventHandler getResolutionsCompletedHandlers;
        private getIssueTypesCompletedEventHandler getIssueTypesCompletedHandlers;
        private getStatusesCompletedEventHandler getStatusesCompletedHandlers;
        private getIssueTypesForProjectCompletedEventHandler getIssueTypesForProjectCompletedHandlers;
        private getProjectRolesCompletedEventHandler getProjectRolesCompletedHandlers;
        private getProjectRoleCompletedEventHandler getProjectRoleCompletedHandlers;
        private getProjectRoleActorsCompletedEventHandler getProjectRoleActorsCompletedHandlers;
        private getDefaultRoleActorsCompletedEventHandler getDefaultRoleActorsCompletedHandlers;
        private removeAllRoleActorsByNameAndTypeCompletedEventHandler removeAllRoleActorsByNameAndTypeCompletedHandlers;
        private deleteProjectRoleCompletedEventHandler deleteProjectRoleCompletedHandlers;
        private updateProjectRoleCompletedEventHandler updateProjectRoleCompletedHandlers;
        private createProjectRoleCompletedEventHandler createProjectRoleCompletedHandlers;
        private isProjectRoleNameUniqueCompletedEventHandler isProjectRoleNameUniqueCompletedHandlers;
        private addActorsToProjectRoleCompletedEventHandler addActorsToProjectRoleCompletedHandlers;
        private removeActorsFromProjectRoleCompletedEventHandler removeActorsFromProjectRoleCompletedHandlers;
        private addDefaultActorsToProjectRoleCompletedEventHandler addDefaultActorsToProjectRoleCompletedHandlers;
        private removeDefaultActorsFromProjectRoleCompletedEventHandler removeDefaultActorsFromProjectRoleCompletedHandlers;
        private getAssociatedNotificationSchemesCompletedEventHandler getAssociatedNotificationSchemesCompletedHandlers;
        private getAssociatedPermissionSchemesCompletedEventHandler getAssociatedPermissionSchemesCompletedHandlers;
        private deleteProjectCompletedEventHandler deleteProjectCompletedHandlers;
        private getProjectByIdCompletedEventHandler getProjectByIdCompletedHandlers;
        private getCustomFieldsCompletedEventHandler getCustomFieldsCompletedHandlers;
        private getCommentsCompletedEventHandler getCommentsCompletedHandlers;
        private getFavouriteFiltersCompletedEventHandler getFavouriteFiltersCompletedHandlers;
        private releaseVersionCompletedEventHandler releaseVersionCompletedHandlers;
        private archiveVersionCompletedEventHandler archiveVersionCompletedHandlers;
        private getFieldsForEditCompletedEventHandler getFieldsForEditCompletedHandlers;
        private getSubTaskIssueTypesForProjectCompletedEventHandler getSubTaskIssueTypesForProjectCompletedHandlers;
        private addUserToGroupCompletedEventHandler addUserToGroupCompletedHandlers;
        private removeUserFromGroupCompletedEventHandler removeUserFromGroupCompletedHandlers;
        private getSecurityLevelCompletedEventHandler getSecurityLevelCompletedHandlers;
        private logoutCompletedEventHandler logoutCompletedHandlers;
        private addCommentCompletedEventHandler addCommentCompletedHandlers;
        private getProjectWithSchemesByIdCompletedEventHandler getProjectWithSchemesByIdCompletedHandlers;
        private getSecurityLevelsCompletedEventHandler getSecurityLevelsCompletedHandlers;
        private getProjectAvatarsCompletedEventHandler getProjectAvatarsCompletedHandlers;
        private setProjectAvatarCompletedEventHandler setProjectAvatarCompletedHandlers;
        private getProjectAvatarCompletedEventHandler getProjectAvatarCompletedHandlers;
        private deleteProjectAvatarCompletedEventHandler deleteProjectAvatarCompletedHandlers;
        private getNotificationSchemesCompletedEventHandler getNotificationSchemesCompletedHandlers;
        private getPermissionSchemesCompletedEventHandler getPermissionSchemesCompletedHandlers;
        private getAllPermissionsCompletedEventHandler getAllPermissionsCompletedHandlers;
        private createPermissionSchemeCompletedEventHandler createPermissionSchemeCompletedHandlers;
        private addPermissionToCompletedEventHandler addPermissionToCompletedHandlers;
        private deletePermissionFromCompletedEventHandler deletePermissionFromCompletedHandlers;
        private deletePermissionSchemeCompletedEventHandler deletePermissionSchemeCompletedHandlers;
        private createIssueWithSecurityLevelCompletedEventHandler createIssueWithSecurityLevelCompletedHandlers;
        private addAttachmentsToIssueCompletedEventHandler addAttachmentsToIssueCompletedHandlers;
        private deleteUserCompletedEventHandler deleteUserCompletedHandlers;
        private updateGroupCompletedEventHandler updateGroupCompletedHandlers;
        private deleteGroupCompletedEventHandler deleteGroupCompletedHandlers;
        private refreshCustomFieldsCompletedEventHandler refreshCustomFieldsCompletedHandlers;
        private getSavedFiltersCompletedEventHandler getSavedFiltersCompletedHandlers;
        private addBase64EncodedAttachmentsToIssueCompletedEventHandler addBase64EncodedAttachmentsToIssueCompletedHandlers;
        private createProjectFromObjectCompletedEventHandler createProjectFromObjectCompletedHandlers;
        private getSecuritySchemesCompletedEventHandler getSecuritySchemesCompletedHandlers;
        private addVersionCompletedEventHandler addVersionCompletedHandlers;
        private getIssuesFromFilterCompletedEventHandler getIssuesFromFilterCompletedHandlers;
        private getIssuesFromFilterWithLimitCompletedEventHandler getIssuesFromFilterWithLimitCompletedHandlers;
        private getIssuesFromTextSearchWithLimitCompletedEventHandler getIssuesFromTextSearchWithLimitCompletedHandlers;
        private getProjectsNoSchemesCompletedEventHandler getProjectsNoSchemesCompletedHandlers;
        private setNewProjectAvatarCompletedEventHandler setNewProjectAvatarCompletedHandlers;
        /// <summary>
        /// A field-like event, so unlike the accessor-backed events below it can be raised by name
        /// inside the class.
        /// </summary>
        public event getIssuesFromJqlSearchCompletedEventHandler getIssuesFromJqlSearchCompleted;
        /// <summary>
        /// Adding the same handler twice makes it run twice; removing takes out its last occurrence
        /// and leaves the field null once no handler is left.
        /// </summary>
        public event deleteUserCompletedEventHandler deleteUserCompleted {
            add { this.deleteUserCompletedHandlers += value; }
            remove { this.deleteUserCompletedHandlers -= value; }
        }
        /// <summary>
        /// Subscribers land in updateGroupCompletedHandlers and run when that field is invoked.
        /// </summary>
        public event updateGroupCompletedEventHandler updateGroupCompleted {
            add { this.updateGroupCompletedHandlers += value; }
            remove { this.updateGroupCompletedHandlers -= value; }
        }
        public event deleteGroupCompletedEventHandler deleteGroupCompleted {
            add { this.deleteGroupCompletedHandlers += value; }
            remove { this.deleteGroupCompletedHandlers -= value; }
        }
        public event refreshCustomFieldsCompletedEventHandler refreshCustomFieldsCompleted {
            add { this.refreshCustomFieldsCompletedHandlers += value; }
            remove { this.refreshCustomFieldsCompletedHandlers -= value; }
        }
        public event getSavedFiltersCompletedEventHandler getSavedFiltersCompleted {
            add { this.getSavedFiltersCompletedHandlers += value; }
            remove { this.getSavedFiltersCompletedHandlers -= value; }
        }
        public event addBase64EncodedAttachmentsToIssueCompletedEventHandler addBase64EncodedAttachmentsToIssueCompleted {
            add { this.addBase64EncodedAttachmentsToIssueCompletedHandlers += value; }
            remove { this.addBase64EncodedAttachmentsToIssueCompletedHandlers -= value; }
        }
        /// <summary>
        /// Same pattern as the accessors above: the event itself stores nothing, and the private
        /// field is what gets invoked.
        /// </summary>
        public event createProjectFromObjectCompletedEventHandler createProjectFromObjectCompleted {
            add { this.createProjectFromObjectCompletedHandlers += value; }
            remove { this.createProjectFromObjectCompletedHandlers -= value; }
        }
        public event getSecuritySchemesCompletedEventHandler getSecuritySchemesCompleted {
            add { this.getSecuritySchemesCompletedHandlers += value; }
            remove { this.getSecuritySchemesCompletedHandlers -= value; }
        }
        public event addVersionCompletedEventHandler addVersionCompleted {
            add { this.addVersionCompletedHandlers += value; }
            remove { this.addVersionCompletedHandlers -= value; }
        }
        public event getIssuesFromFilterCompletedEventHandler getIssuesFromFilterCompleted {
            add { this.getIssuesFromFilterCompletedHandlers += value; }
            remove { this.getIssuesFromFilterCompletedHandlers -= value; }
        }
        public event getIssuesFromFilterWithLimitCompletedEventHandler getIssuesFromFilterWithLimitCompleted {
            add { this.getIssuesFromFilterWithLimitCompletedHandlers += value; }
            remove { this.getIssuesFromFilterWithLimitCompletedHandlers -= value; }
        }
        public event getIssuesFromTextSearchWithLimitCompletedEventHandler getIssuesFromTextSearchWithLimitCompleted {
            add { this.getIssuesFromTextSearchWithLimitCompletedHandlers += value; }
            remove { this.getIssuesFromTextSearchWithLimitCompletedHandlers -= value; }
        }
        public event getProjectsNoSchemesCompletedEventHandler getProjectsNoSchemesCompleted {
            add { this.getProjectsNoSchemesCompletedHandlers += value; }
            remove { this.getProjectsNoSchemesCompletedHandlers -= value; }
        }
        public event setNewProjectAvatarCompletedEventHandler setNewProjectAvatarCompleted {
            add { this.setNewProjectAvatarCompletedHandlers += value; }
            remove { this.setNewProjectAvatarCompletedHandlers -= value; }
        }
        /// <summary>
        /// Creates the completion callback on first use and keeps it in its field, so later calls
        /// reuse one delegate; InvokeAsync returns at once and the callback runs later with the
        /// outcome.
        /// </summary>
        public void createProjectRoleAsync(string in0, RemoteProjectRole in1, object userState) {
            if ((this.createProjectRoleOperationCompleted == null)) {
                this.createProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateProjectRoleOperationCompleted);
            }
            // userState travels unchanged to the handlers as UserState, so a caller with several
            // calls in flight can tell their completions apart.
            this.InvokeAsync("createProjectRole", new object[] { in0, in1 }, this.createProjectRoleOperationCompleted, userState);
        }
        /// <summary>
        /// Runs when the asynchronous call ends, whether it succeeded, failed or was cancelled;
        /// with no subscriber the outcome, including any error, is dropped.
        /// </summary>
        private void OncreateProjectRoleOperationCompleted(object arg) {
            if ((this.createProjectRoleCompletedHandlers != null)) {
                // The argument is the InvokeCompletedEventArgs that InvokeAsync hands to its
                // callback; the cast depends on that.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive the raw results array together with the error, the cancel
                // flag and the userState of the call.
                this.createProjectRoleCompletedHandlers(this, new createProjectRoleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// RPC style with an empty SOAP action; the request element goes into the request namespace
        /// and the reply is read from the response namespace given here.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getCommentReturn")]
        public RemoteComment getComment(string in0, long in1) {
            // Invoke sends the request synchronously and blocks until the reply; a SOAP fault
            // arrives as an exception, and results[0] holds the returned value.
            object[] results = this.Invoke("getComment", new object[] { in0, in1 });
            // The reply was deserialized as the declared return type, so the cast matches; a null
            // reply stays null.
            return ((RemoteComment)(results[0]));
        }
        /// <summary>
        /// Starts the call with a null userState; its completion event then carries a null
        /// UserState.
        /// </summary>
        public void getCommentAsync(string in0, long in1) {
            this.getCommentAsync(in0, in1, null);
        }
        public void getCommentAsync(string in0, long in1, object userState) {
            if ((this.getCommentOperationCompleted == null)) {
                this.getCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCommentOperationCompleted);
            }
            // in1 is sent as a 64-bit integer, matching the long parameter.
            this.InvokeAsync("getComment", new object[] { in0, in1 }, this.getCommentOperationCompleted, userState);
        }
        /// <summary>
        /// getCommentCompleted is raised by name, which the language only allows for a field-like
        /// event; the accessor-backed events use their private fields instead.
        /// </summary>
        private void OngetCommentOperationCompleted(object arg) {
            if ((this.getCommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Invoked only after the null check, so the args object is built only when someone
                // listens.
                this.getCommentCompleted(this, new getCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getConfigurationReturn")]
        public RemoteConfiguration getConfiguration(string in0) {
            // Even with a single argument, the arguments go in an array and the reply comes back
            // as an array whose first entry is the configuration.
            object[] results = this.Invoke("getConfiguration", new object[] { in0 });
            return ((RemoteConfiguration)(results[0]));
        }
        /// <summary>
        /// Convenience overload that passes a null userState.
        /// </summary>
        public void getConfigurationAsync(string in0) {
            this.getConfigurationAsync(in0, null);
        }
        public void getConfigurationAsync(string in0, object userState) {
            if ((this.getConfigurationOperationCompleted == null)) {
                this.getConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetConfigurationOperationCompleted);
            }
            this.InvokeAsync("getConfiguration", new object[] { in0 }, this.getConfigurationOperationCompleted, userState);
        }
        private void OngetConfigurationOperationCompleted(object arg) {
            // Uses the getConfigurationCompleted event by name, like getComment, not one of the
            // private handler fields.
            if ((this.getConfigurationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getConfigurationCompleted(this, new getConfigurationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createGroupReturn")]
        public RemoteGroup createGroup(string in0, string in1, RemoteUser in2) {
            // Arguments are packed in declaration order; the RemoteUser argument is serialized as
            // a SOAP-encoded object, as RPC style calls for.
            object[] results = this.Invoke("createGroup", new object[] { in0, in1, in2 });
            return ((RemoteGroup)(results[0]));
        }
        public void createGroupAsync(string in0, string in1, RemoteUser in2) {
            this.createGroupAsync(in0, in1, in2, null);
        }
        public void createGroupAsync(string in0, string in1, RemoteUser in2, object userState) {
            if ((this.createGroupOperationCompleted == null)) {
                this.createGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateGroupOperationCompleted);
            }
            // The argument array built here must match the one the synchronous call sends, or the
            // server receives a different request.
            this.InvokeAsync("createGroup", new object[] { in0, in1, in2 }, this.createGroupOperationCompleted, userState);
        }
        private void OncreateGroupOperationCompleted(object arg) {
            // The callback is posted to the context captured when the call started, so a handler
            // started from a UI thread runs on that thread.
            if ((this.createGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createGroupCompleted(this, new createGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getServerInfoReturn")]
        public RemoteServerInfo getServerInfo(string in0) {
            // One argument in, one object out as results[0].
            object[] results = this.Invoke("getServerInfo", new object[] { in0 });
            return ((RemoteServerInfo)(results[0]));
        }
        public void getServerInfoAsync(string in0) {
            this.getServerInfoAsync(in0, null);
        }
        public void getServerInfoAsync(string in0, object userState) {
            if ((this.getServerInfoOperationCompleted == null)) {
                this.getServerInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetServerInfoOperationCompleted);
            }
            // Each call packs its own argument array; repeated calls reuse only the callback, not
            // any arguments.
            this.InvokeAsync("getServerInfo", new object[] { in0 }, this.getServerInfoOperationCompleted, userState);
        }
        private void OngetServerInfoOperationCompleted(object arg) {
            if ((this.getServerInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getServerInfoCompleted(this, new getServerInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getGroupReturn")]
        public RemoteGroup getGroup(string in0, string in1) {
            // Two string arguments in order; the result is cast to RemoteGroup, and null stays
            // null.
            object[] results = this.Invoke("getGroup", new object[] { in0, in1 });
            return ((RemoteGroup)(results[0]));
        }
        public void getGroupAsync(string in0, string in1) {
            this.getGroupAsync(in0, in1, null);
        }
        public void getGroupAsync(string in0, string in1, object userState) {
            if ((this.getGroupOperationCompleted == null)) {
                this.getGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetGroupOperationCompleted);
            }
            // The operation name passed here must equal the one in the synchronous method, as it
            // picks the SOAP method that is called.
            this.InvokeAsync("getGroup", new object[] { in0, in1 }, this.getGroupOperationCompleted, userState);
        }
        private void OngetGroupOperationCompleted(object arg) {
            if ((this.getGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getGroupCompleted(this, new getGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createUserReturn")]
        public RemoteUser createUser(string in0, string in1, string in2, string in3, string in4) {
            // Five string arguments go in order in0 to in4; swapping two of them still compiles
            // but changes the request.
            object[] results = this.Invoke("createUser", new object[] { in0, in1, in2, in3, in4 });
            return ((RemoteUser)(results[0]));
        }
        public void createUserAsync(string in0, string in1, string in2, string in3, string in4) {
            this.createUserAsync(in0, in1, in2, in3, in4, null);
        }
        public void createUserAsync(string in0, string in1, string in2, string in3, string in4, object userState) {
            if ((this.createUserOperationCompleted == null)) {
                this.createUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateUserOperationCompleted);
            }
            // The same five arguments, in the same order, as the synchronous createUser.
            this.InvokeAsync("createUser", new object[] { in0, in1, in2, in3, in4 }, this.createUserOperationCompleted, userState);
        }
        private void OncreateUserOperationCompleted(object arg) {
            if ((this.createUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createUserCompleted(this, new createUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getUserReturn")]
        public RemoteUser getUser(string in0, string in1) {
            // Fetches a RemoteUser; a null reply is handed back as null.
            object[] results = this.Invoke("getUser", new object[] { in0, in1 });
            return ((RemoteUser)(results[0]));
        }
        public void getUserAsync(string in0, string in1) {
            this.getUserAsync(in0, in1, null);
        }
        public void getUserAsync(string in0, string in1, object userState) {
            if ((this.getUserOperationCompleted == null)) {
                this.getUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUserOperationCompleted);
            }
            this.InvokeAsync("getUser", new object[] { in0, in1 }, this.getUserOperationCompleted, userState);
        }
        /// <summary>
        /// Raised through the getUserCompleted event by name; no subscriber means the result is
        /// discarded.
        /// </summary>
        private void OngetUserOperationCompleted(object arg) {
            if ((this.getUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getUserCompleted(this, new getUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("loginReturn")]
        public string login(string in0, string in1) {
            // The returned string is handed back as it came; an empty or null answer is not
            // checked here.
            object[] results = this.Invoke("login", new object[] { in0, in1 });
            return ((string)(results[0]));
        }
        public void loginAsync(string in0, string in1) {
            this.loginAsync(in0, in1, null);
        }
        public void loginAsync(string in0, string in1, object userState) {
            if ((this.loginOperationCompleted == null)) {
                this.loginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnloginOperationCompleted);
            }
            // Completion of the call is reported only through loginCompleted; the call itself
            // returns nothing.
            this.InvokeAsync("login", new object[] { in0, in1 }, this.loginOperationCompleted, userState);
        }
        private void OnloginOperationCompleted(object arg) {
            if ((this.loginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.loginCompleted(this, new loginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getVersionsReturn")]
        public RemoteVersion[] getVersions(string in0, string in1) {
            // The reply is cast to an array; a null reply stays null and does not become an empty
            // array.
            object[] results = this.Invoke("getVersions", new object[] { in0, in1 });
            return ((RemoteVersion[])(results[0]));
        }
        public void getVersionsAsync(string in0, string in1) {
            this.getVersionsAsync(in0, in1, null);
        }
        public void getVersionsAsync(string in0, string in1, object userState) {
            if ((this.getVersionsOperationCompleted == null)) {
                this.getVersionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVersionsOperationCompleted);
            }
            // Array results also arrive as the first entry of Results in the completion args.
            this.InvokeAsync("getVersions", new object[] { in0, in1 }, this.getVersionsOperationCompleted, userState);
        }
        private void OngetVersionsOperationCompleted(object arg) {
            if ((this.getVersionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getVersionsCompleted(this, new getVersionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getComponentsReturn")]
        public RemoteComponent[] getComponents(string in0, string in1) {
            // Same shape as getVersions: two strings in, an array of RemoteComponent out.
            object[] results = this.Invoke("getComponents", new object[] { in0, in1 });
            return ((RemoteComponent[])(results[0]));
        }
        public void getComponentsAsync(string in0, string in1) {
            this.getComponentsAsync(in0, in1, null);
        }
        public void getComponentsAsync(string in0, string in1, object userState) {
            if ((this.getComponentsOperationCompleted == null)) {
                this.getComponentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetComponentsOperationCompleted);
            }
            // Starts getComponents in the background; the outcome reaches getComponentsCompleted.
            this.InvokeAsync("getComponents", new object[] { in0, in1 }, this.getComponentsOperationCompleted, userState);
        }
        private void OngetComponentsOperationCompleted(object arg) {
            if ((this.getComponentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getComponentsCompleted(this, new getComponentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssueReturn")]
        public RemoteIssue getIssue(string in0, string in1) {
            // Returns a single RemoteIssue from the first entry of the reply.
            object[] results = this.Invoke("getIssue", new object[] { in0, in1 });
            return ((RemoteIssue)(results[0]));
        }
        public void getIssueAsync(string in0, string in1) {
            this.getIssueAsync(in0, in1, null);
        }
        /// <summary>
        /// Binds the callback for getIssue on first use; later getIssue calls reuse it.
        /// </summary>
        public void getIssueAsync(string in0, string in1, object userState) {
            if ((this.getIssueOperationCompleted == null)) {
                this.getIssueOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssueOperationCompleted);
            }
            this.InvokeAsync("getIssue", new object[] { in0, in1 }, this.getIssueOperationCompleted, userState);
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("isProjectRoleNameUniqueReturn")]
        public bool isProjectRoleNameUnique(string in0, string in1) {
            object[] results = this.Invoke("isProjectRoleNameUnique", new object[] { in0, in1 });
            // The cast unboxes the reply, so the reply must carry a boolean; there is no fallback
            // to false.
            return ((bool)(results[0]));
        }
        public void isProjectRoleNameUniqueAsync(string in0, string in1) {
            this.isProjectRoleNameUniqueAsync(in0, in1, null);
        }
        public void isProjectRoleNameUniqueAsync(string in0, string in1, object userState) {
            if ((this.isProjectRoleNameUniqueOperationCompleted == null)) {
                this.isProjectRoleNameUniqueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnisProjectRoleNameUniqueOperationCompleted);
            }
            // The boolean answer reaches the handlers through the typed completion args.
            this.InvokeAsync("isProjectRoleNameUnique", new object[] { in0, in1 }, this.isProjectRoleNameUniqueOperationCompleted, userState);
        }
        private void OnisProjectRoleNameUniqueOperationCompleted(object arg) {
            // Checks the private handler field, because isProjectRoleNameUniqueCompleted has
            // explicit accessors.
            if ((this.isProjectRoleNameUniqueCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.isProjectRoleNameUniqueCompletedHandlers(this, new isProjectRoleNameUniqueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        /// <summary>
        /// No return attribute: the operation returns nothing, and the array Invoke gives back is
        /// ignored.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void addActorsToProjectRole(string in0, string[] in1, RemoteProjectRole in2, RemoteProject in3, string in4) {
            // Returns only once the server has answered; a failure comes back as an exception, not
            // a return value.
            this.Invoke("addActorsToProjectRole", new object[] { in0, in1, in2, in3, in4 });
        }
        public void addActorsToProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, RemoteProject in3, string in4) {
            this.addActorsToProjectRoleAsync(in0, in1, in2, in3, in4, null);
        }
        public void addActorsToProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, RemoteProject in3, string in4, object userState) {
            if ((this.addActorsToProjectRoleOperationCompleted == null)) {
                this.addActorsToProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddActorsToProjectRoleOperationCompleted);
            }
            // The string array in1 is sent as a SOAP-encoded array in second place.
            this.InvokeAsync("addActorsToProjectRole", new object[] { in0, in1, in2, in3, in4 }, this.addActorsToProjectRoleOperationCompleted, userState);
        }
        private void OnaddActorsToProjectRoleOperationCompleted(object arg) {
            if ((this.addActorsToProjectRoleCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A void operation has no result to carry, so plain AsyncCompletedEventArgs are
                // used and handlers see only Error, Cancelled and UserState.
                this.addActorsToProjectRoleCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void removeActorsFromProjectRole(string in0, string[] in1, RemoteProjectRole in2, RemoteProject in3, string in4) {
            // Mirror of addActorsToProjectRole with the same five arguments in the same order.
            this.Invoke("removeActorsFromProjectRole", new object[] { in0, in1, in2, in3, in4 });
        }
        public void removeActorsFromProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, RemoteProject in3, string in4) {
            this.removeActorsFromProjectRoleAsync(in0, in1, in2, in3, in4, null);
        }
        public void removeActorsFromProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, RemoteProject in3, string in4, object userState) {
            if ((this.removeActorsFromProjectRoleOperationCompleted == null)) {
                this.removeActorsFromProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveActorsFromProjectRoleOperationCompleted);
            }
            this.InvokeAsync("removeActorsFromProjectRole", new object[] { in0, in1, in2, in3, in4 }, this.removeActorsFromProjectRoleOperationCompleted, userState);
        }
        private void OnremoveActorsFromProjectRoleOperationCompleted(object arg) {
            if ((this.removeActorsFromProjectRoleCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Like the other void operations, reports only success, error or cancellation.
                this.removeActorsFromProjectRoleCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void addDefaultActorsToProjectRole(string in0, string[] in1, RemoteProjectRole in2, string in3) {
            // Four arguments: unlike the actor calls above, no RemoteProject is sent.
            this.Invoke("addDefaultActorsToProjectRole", new object[] { in0, in1, in2, in3 });
        }
        public void addDefaultActorsToProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, string in3) {
            this.addDefaultActorsToProjectRoleAsync(in0, in1, in2, in3, null);
        }
        public void addDefaultActorsToProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, string in3, object userState) {
            if ((this.addDefaultActorsToProjectRoleOperationCompleted == null)) {
                this.addDefaultActorsToProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddDefaultActorsToProjectRoleOperationCompleted);
            }
            this.InvokeAsync("addDefaultActorsToProjectRole", new object[] { in0, in1, in2, in3 }, this.addDefaultActorsToProjectRoleOperationCompleted, userState);
        }
        private void OnaddDefaultActorsToProjectRoleOperationCompleted(object arg) {
            if ((this.addDefaultActorsToProjectRoleCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs again, as the operation returns nothing.
                this.addDefaultActorsToProjectRoleCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void removeDefaultActorsFromProjectRole(string in0, string[] in1, RemoteProjectRole in2, string in3) {
            // Mirror of addDefaultActorsToProjectRole with the same four arguments.
            this.Invoke("removeDefaultActorsFromProjectRole", new object[] { in0, in1, in2, in3 });
        }
        public void removeDefaultActorsFromProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, string in3) {
            this.removeDefaultActorsFromProjectRoleAsync(in0, in1, in2, in3, null);
        }
        public void removeDefaultActorsFromProjectRoleAsync(string in0, string[] in1, RemoteProjectRole in2, string in3, object userState) {
            if ((this.removeDefaultActorsFromProjectRoleOperationCompleted == null)) {
                this.removeDefaultActorsFromProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveDefaultActorsFromProjectRoleOperationCompleted);
            }
            this.InvokeAsync("removeDefaultActorsFromProjectRole", new object[] { in0, in1, in2, in3 }, this.removeDefaultActorsFromProjectRoleOperationCompleted, userState);
        }
        private void OnremoveDefaultActorsFromProjectRoleOperationCompleted(object arg) {
            if ((this.removeDefaultActorsFromProjectRoleCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeDefaultActorsFromProjectRoleCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAssociatedNotificationSchemesReturn")]
        public RemoteScheme[] getAssociatedNotificationSchemes(string in0, RemoteProjectRole in1) {
            // Sends a RemoteProjectRole and gets back an array of RemoteScheme; null stays null.
            object[] results = this.Invoke("getAssociatedNotificationSchemes", new object[] { in0, in1 });
            return ((RemoteScheme[])(results[0]));
        }
        public void getAssociatedNotificationSchemesAsync(string in0, RemoteProjectRole in1) {
            this.getAssociatedNotificationSchemesAsync(in0, in1, null);
        }
        public void getAssociatedNotificationSchemesAsync(string in0, RemoteProjectRole in1, object userState) {
            if ((this.getAssociatedNotificationSchemesOperationCompleted == null)) {
                this.getAssociatedNotificationSchemesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAssociatedNotificationSchemesOperationCompleted);
            }
            this.InvokeAsync("getAssociatedNotificationSchemes", new object[] { in0, in1 }, this.getAssociatedNotificationSchemesOperationCompleted, userState);
        }
        private void OngetAssociatedNotificationSchemesOperationCompleted(object arg) {
            if ((this.getAssociatedNotificationSchemesCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap the results array with the scheme list as its first entry.
                this.getAssociatedNotificationSchemesCompletedHandlers(this, new getAssociatedNotificationSchemesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAssociatedPermissionSchemesReturn")]
        public RemoteScheme[] getAssociatedPermissionSchemes(string in0, RemoteProjectRole in1) {
            // Same shape as the notification variant, for the permission schemes linked to the
            // role.
            object[] results = this.Invoke("getAssociatedPermissionSchemes", new object[] { in0, in1 });
            return ((RemoteScheme[])(results[0]));
        }
        public void getAssociatedPermissionSchemesAsync(string in0, RemoteProjectRole in1) {
            this.getAssociatedPermissionSchemesAsync(in0, in1, null);
        }
        public void getAssociatedPermissionSchemesAsync(string in0, RemoteProjectRole in1, object userState) {
            if ((this.getAssociatedPermissionSchemesOperationCompleted == null)) {
                this.getAssociatedPermissionSchemesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAssociatedPermissionSchemesOperationCompleted);
            }
            this.InvokeAsync("getAssociatedPermissionSchemes", new object[] { in0, in1 }, this.getAssociatedPermissionSchemesOperationCompleted, userState);
        }
        private void OngetAssociatedPermissionSchemesOperationCompleted(object arg) {
            if ((this.getAssociatedPermissionSchemesCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Invokes the private handler field for this operation; no subscriber means
                // nothing happens.
                this.getAssociatedPermissionSchemesCompletedHandlers(this, new getAssociatedPermissionSchemesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void deleteProject(string in0, string in1) {
            // No value comes back; success is only the absence of an exception.
            this.Invoke("deleteProject", new object[] { in0, in1 });
        }
        public void deleteProjectAsync(string in0, string in1) {
            this.deleteProjectAsync(in0, in1, null);
        }
        public void deleteProjectAsync(string in0, string in1, object userState) {
            if ((this.deleteProjectOperationCompleted == null)) {
                this.deleteProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteProjectOperationCompleted);
            }
            this.InvokeAsync("deleteProject", new object[] { in0, in1 }, this.deleteProjectOperationCompleted, userState);
        }
        private void OndeleteProjectOperationCompleted(object arg) {
            if ((this.deleteProjectCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers learn the outcome only from Error and Cancelled.
                this.deleteProjectCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProjectByIdReturn")]
        public RemoteProject getProjectById(string in0, long in1) {
            // in1 is sent as a 64-bit integer, as in getComment.
            object[] results = this.Invoke("getProjectById", new object[] { in0, in1 });
            return ((RemoteProject)(results[0]));
        }
        public void getProjectByIdAsync(string in0, long in1) {
            this.getProjectByIdAsync(in0, in1, null);
        }
        public void getProjectByIdAsync(string in0, long in1, object userState) {
            if ((this.getProjectByIdOperationCompleted == null)) {
                this.getProjectByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectByIdOperationCompleted);
            }
            this.InvokeAsync("getProjectById", new object[] { in0, in1 }, this.getProjectByIdOperationCompleted, userState);
        }
        private void OngetProjectByIdOperationCompleted(object arg) {
            if ((this.getProjectByIdCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The project reaches handlers through the typed args built from the results
                // array.
                this.getProjectByIdCompletedHandlers(this, new getProjectByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getCustomFieldsReturn")]
        public RemoteField[] getCustomFields(string in0) {
            // One string argument; returns the RemoteField array from the first entry of the
            // reply.
            object[] results = this.Invoke("getCustomFields", new object[] { in0 });
            return ((RemoteField[])(results[0]));
        }
        public void getCustomFieldsAsync(string in0) {
            this.getCustomFieldsAsync(in0, null);
        }
        public void getCustomFieldsAsync(string in0, object userState) {
            if ((this.getCustomFieldsOperationCompleted == null)) {
                this.getCustomFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCustomFieldsOperationCompleted);
            }
            this.InvokeAsync("getCustomFields", new object[] { in0 }, this.getCustomFieldsOperationCompleted, userState);
        }
        private void OngetCustomFieldsOperationCompleted(object arg) {
            if ((this.getCustomFieldsCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCustomFieldsCompletedHandlers(this, new getCustomFieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getCommentsReturn")]
        public RemoteComment[] getComments(string in0, string in1) {
            // Returns an array of RemoteComment; a reply without any comments is handed back as
            // whatever array or null the server sent.
            object[] results = this.Invoke("getComments", new object[] { in0, in1 });
            return ((RemoteComment[])(results[0]));
        }
        public void getCommentsAsync(string in0, string in1) {
            this.getCommentsAsync(in0, in1, null);
        }
        public void getCommentsAsync(string in0, string in1, object userState) {
            if ((this.getCommentsOperationCompleted == null)) {
                this.getCommentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCommentsOperationCompleted);
            }
            this.InvokeAsync("getComments", new object[] { in0, in1 }, this.getCommentsOperationCompleted, userState);
        }
        private void OngetCommentsOperationCompleted(object arg) {
            if ((this.getCommentsCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses getCommentsCompletedHandlers, unlike getComment, whose event is raised by
                // name.
                this.getCommentsCompletedHandlers(this, new getCommentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getFavouriteFiltersReturn")]
        public RemoteFilter[] getFavouriteFilters(string in0) {
            // One string argument in, an array of RemoteFilter out.
            object[] results = this.Invoke("getFavouriteFilters", new object[] { in0 });
            return ((RemoteFilter[])(results[0]));
        }
        public void getFavouriteFiltersAsync(string in0) {
            this.getFavouriteFiltersAsync(in0, null);
        }
        public void getFavouriteFiltersAsync(string in0, object userState) {
            if ((this.getFavouriteFiltersOperationCompleted == null)) {
                this.getFavouriteFiltersOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFavouriteFiltersOperationCompleted);
            }
            this.InvokeAsync("getFavouriteFilters", new object[] { in0 }, this.getFavouriteFiltersOperationCompleted, userState);
        }
        private void OngetFavouriteFiltersOperationCompleted(object arg) {
            if ((this.getFavouriteFiltersCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getFavouriteFiltersCompletedHandlers(this, new getFavouriteFiltersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void releaseVersion(string in0, string in1, RemoteVersion in2) {
            // Sends a RemoteVersion object as the third argument; nothing is returned.
            this.Invoke("releaseVersion", new object[] { in0, in1, in2 });
        }
        public void releaseVersionAsync(string in0, string in1, RemoteVersion in2) {
            this.releaseVersionAsync(in0, in1, in2, null);
        }
        public void releaseVersionAsync(string in0, string in1, RemoteVersion in2, object userState) {
            if ((this.releaseVersionOperationCompleted == null)) {
                this.releaseVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnreleaseVersionOperationCompleted);
            }
            // The version object is packed into the argument array by reference when the call
            // starts, so changing it before the request goes out can change what is sent.
            this.InvokeAsync("releaseVersion", new object[] { in0, in1, in2 }, this.releaseVersionOperationCompleted, userState);
        }
        private void OnreleaseVersionOperationCompleted(object arg) {
            if ((this.releaseVersionCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.releaseVersionCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void archiveVersion(string in0, string in1, string in2, bool in3) {
            // The bool in3 is sent as a SOAP boolean in fourth place.
            this.Invoke("archiveVersion", new object[] { in0, in1, in2, in3 });
        }
        public void archiveVersionAsync(string in0, string in1, string in2, bool in3) {
            this.archiveVersionAsync(in0, in1, in2, in3, null);
        }
        public void archiveVersionAsync(string in0, string in1, string in2, bool in3, object userState) {
            if ((this.archiveVersionOperationCompleted == null)) {
                this.archiveVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnarchiveVersionOperationCompleted);
            }
            this.InvokeAsync("archiveVersion", new object[] { in0, in1, in2, in3 }, this.archiveVersionOperationCompleted, userState);
        }
        private void OnarchiveVersionOperationCompleted(object arg) {
            if ((this.archiveVersionCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation: plain AsyncCompletedEventArgs.
                this.archiveVersionCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getFieldsForEditReturn")]
        public RemoteField[] getFieldsForEdit(string in0, string in1) {
            // Returns the RemoteField array from the first entry of the reply.
            object[] results = this.Invoke("getFieldsForEdit", new object[] { in0, in1 });
            return ((RemoteField[])(results[0]));
        }
        public void getFieldsForEditAsync(string in0, string in1) {
            this.getFieldsForEditAsync(in0, in1, null);
        }
        public void getFieldsForEditAsync(string in0, string in1, object userState) {
            if ((this.getFieldsForEditOperationCompleted == null)) {
                this.getFieldsForEditOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFieldsForEditOperationCompleted);
            }
            this.InvokeAsync("getFieldsForEdit", new object[] { in0, in1 }, this.getFieldsForEditOperationCompleted, userState);
        }
        private void OngetFieldsForEditOperationCompleted(object arg) {
            if ((this.getFieldsForEditCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getFieldsForEditCompletedHandlers(this, new getFieldsForEditCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSubTaskIssueTypesForProjectReturn")]
        public RemoteIssueType[] getSubTaskIssueTypesForProject(string in0, string in1) {
            // Returns an array of RemoteIssueType for the two string arguments.
            object[] results = this.Invoke("getSubTaskIssueTypesForProject", new object[] { in0, in1 });
            return ((RemoteIssueType[])(results[0]));
        }
        public void getSubTaskIssueTypesForProjectAsync(string in0, string in1) {
            this.getSubTaskIssueTypesForProjectAsync(in0, in1, null);
        }
        public void getSubTaskIssueTypesForProjectAsync(string in0, string in1, object userState) {
            if ((this.getSubTaskIssueTypesForProjectOperationCompleted == null)) {
                this.getSubTaskIssueTypesForProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSubTaskIssueTypesForProjectOperationCompleted);
            }
            this.InvokeAsync("getSubTaskIssueTypesForProject", new object[] { in0, in1 }, this.getSubTaskIssueTypesForProjectOperationCompleted, userState);
        }
        private void OngetSubTaskIssueTypesForProjectOperationCompleted(object arg) {
            if ((this.getSubTaskIssueTypesForProjectCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the issue type array as the first entry of Results.
                this.getSubTaskIssueTypesForProjectCompletedHandlers(this, new getSubTaskIssueTypesForProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void addUserToGroup(string in0, RemoteGroup in1, RemoteUser in2) {
            // Sends a group and a user object; nothing comes back.
            this.Invoke("addUserToGroup", new object[] { in0, in1, in2 });
        }
        public void addUserToGroupAsync(string in0, RemoteGroup in1, RemoteUser in2) {
            this.addUserToGroupAsync(in0, in1, in2, null);
        }
        public void addUserToGroupAsync(string in0, RemoteGroup in1, RemoteUser in2, object userState) {
            if ((this.addUserToGroupOperationCompleted == null)) {
                this.addUserToGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddUserToGroupOperationCompleted);
            }
            this.InvokeAsync("addUserToGroup", new object[] { in0, in1, in2 }, this.addUserToGroupOperationCompleted, userState);
        }
        private void OnaddUserToGroupOperationCompleted(object arg) {
            if ((this.addUserToGroupCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only error or cancellation reach the handlers.
                this.addUserToGroupCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void removeUserFromGroup(string in0, RemoteGroup in1, RemoteUser in2) {
            // Mirror of addUserToGroup with the same arguments.
            this.Invoke("removeUserFromGroup", new object[] { in0, in1, in2 });
        }
        public void removeUserFromGroupAsync(string in0, RemoteGroup in1, RemoteUser in2) {
            this.removeUserFromGroupAsync(in0, in1, in2, null);
        }
        public void removeUserFromGroupAsync(string in0, RemoteGroup in1, RemoteUser in2, object userState) {
            if ((this.removeUserFromGroupOperationCompleted == null)) {
                this.removeUserFromGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveUserFromGroupOperationCompleted);
            }
            this.InvokeAsync("removeUserFromGroup", new object[] { in0, in1, in2 }, this.removeUserFromGroupOperationCompleted, userState);
        }
        private void OnremoveUserFromGroupOperationCompleted(object arg) {
            if ((this.removeUserFromGroupCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeUserFromGroupCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSecurityLevelReturn")]
        public RemoteSecurityLevel getSecurityLevel(string in0, string in1) {
            // Returns a single RemoteSecurityLevel; null stays null.
            object[] results = this.Invoke("getSecurityLevel", new object[] { in0, in1 });
            return ((RemoteSecurityLevel)(results[0]));
        }
        public void getSecurityLevelAsync(string in0, string in1) {
            this.getSecurityLevelAsync(in0, in1, null);
        }
        public void getSecurityLevelAsync(string in0, string in1, object userState) {
            if ((this.getSecurityLevelOperationCompleted == null)) {
                this.getSecurityLevelOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSecurityLevelOperationCompleted);
            }
            this.InvokeAsync("getSecurityLevel", new object[] { in0, in1 }, this.getSecurityLevelOperationCompleted, userState);
        }
        private void OngetSecurityLevelOperationCompleted(object arg) {
            if ((this.getSecurityLevelCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSecurityLevelCompletedHandlers(this, new getSecurityLevelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("logoutReturn")]
        public bool logout(string in0) {
            // Unboxes a boolean reply in the same way as isProjectRoleNameUnique.
            object[] results = this.Invoke("logout", new object[] { in0 });
            return ((bool)(results[0]));
        }
        public void logoutAsync(string in0) {
            this.logoutAsync(in0, null);
        }
        public void logoutAsync(string in0, object userState) {
            if ((this.logoutOperationCompleted == null)) {
                this.logoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlogoutOperationCompleted);
            }
            this.InvokeAsync("logout", new object[] { in0 }, this.logoutOperationCompleted, userState);
        }
        private void OnlogoutOperationCompleted(object arg) {
            if ((this.logoutCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The boolean reaches the handlers through logoutCompletedEventArgs.
                this.logoutCompletedHandlers(this, new logoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void addComment(string in0, string in1, RemoteComment in2) {
            // Sends a RemoteComment object as the third argument; no value comes back.
            this.Invoke("addComment", new object[] { in0, in1, in2 });
        }
        public void addCommentAsync(string in0, string in1, RemoteComment in2) {
            this.addCommentAsync(in0, in1, in2, null);
        }
        public void addCommentAsync(string in0, string in1, RemoteComment in2, object userState) {
            if ((this.addCommentOperationCompleted == null)) {
                this.addCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddCommentOperationCompleted);
            }
            this.InvokeAsync("addComment", new object[] { in0, in1, in2 }, this.addCommentOperationCompleted, userState);
        }
        private void OnaddCommentOperationCompleted(object arg) {
            if ((this.addCommentCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // As with the other void operations, handlers see only whether the call failed or
                // was cancelled.
                this.addCommentCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
