/*
 * Exposes remote RPC-style SOAP operations on users, groups, filters, projects, versions, issue
 * searches, attachments and avatars as methods of the SoapHttpClientProtocol subclass. Each
 * operation has a blocking method and two Async overloads. The blocking method packs its
 * arguments, in declared order, into an object array for Invoke and casts element 0 of the reply.
 * The Async overloads hand the same array to InvokeAsync together with that operation's
 * SendOrPostCallback, which is created on first use, kept in an instance field and reused by every
 * later call. When a call ends, the private On...Completed method unwraps InvokeCompletedEventArgs
 * and raises the operation's handlers, if any are attached. A CancelAsync passthrough and a
 * localhost port check come last.
 */
namespace BugTrackerApi.JiraConnect {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void deleteUser(string in0, string in1) {
            // Invoke blocks until the reply arrives and serializes the array as the RPC parameters
            // in0 and in1, in that order. A server fault surfaces as a SoapException, and the
            // reply array is ignored because the operation returns nothing.
            this.Invoke("deleteUser", new object[] {
                        in0,
                        in1});
        }

        /// <remarks/>
        public void deleteUserAsync(string in0, string in1) {
            // Delegates with a null userState, so the completion handler sees UserState as null
            // and cannot tell this call apart from other pending null-state calls.
            this.deleteUserAsync(in0, in1, null);
        }

        /// <remarks/>
        public void deleteUserAsync(string in0, string in1, object userState) {
            // The callback is built once per instance and reused for every later deleteUser call;
            // all of them complete through OndeleteUserOperationCompleted.
            if ((this.deleteUserOperationCompleted == null)) {
                this.deleteUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteUserOperationCompleted);
            }
            // InvokeAsync returns at once. The callback is invoked with an
            // InvokeCompletedEventArgs when the request finishes, fails or is cancelled, and
            // userState travels with it unchanged.
            this.InvokeAsync("deleteUser", new object[] {
                        in0,
                        in1}, this.deleteUserOperationCompleted, userState);
        }

        /// <summary>
        /// Passes the framework's completion on to the public handlers. Because deleteUser returns
        /// nothing, only Error, Cancelled and UserState are passed on and Results is dropped.
        /// </summary>
        private void OndeleteUserOperationCompleted(object arg) {
            // With no handler attached, the outcome, including any Error, is not reported
            // anywhere.
            if ((this.deleteUserCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers must check Error before assuming success, because a failed or cancelled
                // call still arrives here, with Error set or Cancelled true.
                this.deleteUserCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("updateGroupReturn")]
        public RemoteGroup updateGroup(string in0, RemoteGroup in1) {
            // The return attribute names the reply element updateGroupReturn, which Invoke
            // deserializes as element 0 of the results array.
            object[] results = this.Invoke("updateGroup", new object[] {
                        in0,
                        in1});
            // A reply that deserializes to a different non-null type makes this direct cast throw
            // InvalidCastException rather than return null.
            return ((RemoteGroup)(results[0]));
        }

        /// <remarks/>
        public void updateGroupAsync(string in0, RemoteGroup in1) {
            this.updateGroupAsync(in0, in1, null);
        }

        /// <remarks/>
        public void updateGroupAsync(string in0, RemoteGroup in1, object userState) {
            // Same lazy one-time setup as the other operations: the first async call stores the
            // delegate and later calls only reuse it.
            if ((this.updateGroupOperationCompleted == null)) {
                // The delegate targets an instance method, so it keeps a reference to this client
                // for as long as the field holds it.
                this.updateGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateGroupOperationCompleted);
            }
            this.InvokeAsync("updateGroup", new object[] {
                        in0,
                        in1}, this.updateGroupOperationCompleted, userState);
        }

        private void OnupdateGroupOperationCompleted(object arg) {
            if ((this.updateGroupCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Unlike the void operations, the raw Results array is handed to
                // updateGroupCompletedEventArgs so handlers can reach the returned RemoteGroup.
                this.updateGroupCompletedHandlers(this, new updateGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void deleteGroup(string in0, string in1, string in2) {
            // Three string parameters go out as in0, in1 and in2. Since all three have one type,
            // swapping them at a call site still compiles but sends different values to the
            // server.
            this.Invoke("deleteGroup", new object[] {
                        in0,
                        in1,
                        in2});
        }

        /// <remarks/>
        public void deleteGroupAsync(string in0, string in1, string in2) {
            this.deleteGroupAsync(in0, in1, in2, null);
        }

        /// <remarks/>
        public void deleteGroupAsync(string in0, string in1, string in2, object userState) {
            if ((this.deleteGroupOperationCompleted == null)) {
                this.deleteGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteGroupOperationCompleted);
            }
            this.InvokeAsync("deleteGroup", new object[] {
                        in0,
                        in1,
                        in2}, this.deleteGroupOperationCompleted, userState);
        }

        /// <summary>
        /// Void completion like deleteUser's: AsyncCompletedEventArgs carries no result.
        /// </summary>
        private void OndeleteGroupOperationCompleted(object arg) {
            if ((this.deleteGroupCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteGroupCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void refreshCustomFields(string in0) {
            // Single-argument call. The one-element array is still required because Invoke takes
            // its parameters only as an object array.
            this.Invoke("refreshCustomFields", new object[] {
                        in0});
        }

        /// <remarks/>
        public void refreshCustomFieldsAsync(string in0) {
            // Null userState again, so a handler gets no caller state for this refresh.
            this.refreshCustomFieldsAsync(in0, null);
        }

        /// <remarks/>
        public void refreshCustomFieldsAsync(string in0, object userState) {
            if ((this.refreshCustomFieldsOperationCompleted == null)) {
                this.refreshCustomFieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrefreshCustomFieldsOperationCompleted);
            }
            this.InvokeAsync("refreshCustomFields", new object[] {
                        in0}, this.refreshCustomFieldsOperationCompleted, userState);
        }

        private void OnrefreshCustomFieldsOperationCompleted(object arg) {
            if ((this.refreshCustomFieldsCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // refreshCustomFields returns nothing, so completion uses plain
                // AsyncCompletedEventArgs.
                this.refreshCustomFieldsCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSavedFiltersReturn")]
        public RemoteFilter[] getSavedFilters(string in0) {
            // The reply element getSavedFiltersReturn is deserialized as a RemoteFilter array and
            // returned from element 0 through a direct array cast.
            object[] results = this.Invoke("getSavedFilters", new object[] {
                        in0});
            return ((RemoteFilter[])(results[0]));
        }

        /// <remarks/>
        public void getSavedFiltersAsync(string in0) {
            this.getSavedFiltersAsync(in0, null);
        }

        /// <remarks/>
        public void getSavedFiltersAsync(string in0, object userState) {
            if ((this.getSavedFiltersOperationCompleted == null)) {
                this.getSavedFiltersOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSavedFiltersOperationCompleted);
            }
            // One-element parameter array plus the shared callback. The filter list comes back
            // later through getSavedFiltersCompletedEventArgs, not as a return value.
            this.InvokeAsync("getSavedFilters", new object[] {
                        in0}, this.getSavedFiltersOperationCompleted, userState);
        }

        /// <summary>
        /// Passes Results on so the handler can read the saved filters once it has confirmed that
        /// Error is null.
        /// </summary>
        private void OngetSavedFiltersOperationCompleted(object arg) {
            if ((this.getSavedFiltersCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSavedFiltersCompletedHandlers(this, new getSavedFiltersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addBase64EncodedAttachmentsToIssueReturn")]
        public bool addBase64EncodedAttachmentsToIssue(string in0, string in1, string[] in2, string[] in3) {
            // The two string arrays are sent as the third and fourth RPC parameters, in that
            // order.
            object[] results = this.Invoke("addBase64EncodedAttachmentsToIssue", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // results[0] is unboxed to bool. If the reply carried no value, unboxing null throws
            // NullReferenceException instead of yielding false.
            return ((bool)(results[0]));
        }

        /// <remarks/>
        public void addBase64EncodedAttachmentsToIssueAsync(string in0, string in1, string[] in2, string[] in3) {
            // Forwards all four arguments unchanged, with a null userState.
            this.addBase64EncodedAttachmentsToIssueAsync(in0, in1, in2, in3, null);
        }

        /// <remarks/>
        public void addBase64EncodedAttachmentsToIssueAsync(string in0, string in1, string[] in2, string[] in3, object userState) {
            // On the first call the field is null, so the delegate is created. On the second and
            // later calls the check fails and the stored delegate is used.
            if ((this.addBase64EncodedAttachmentsToIssueOperationCompleted == null)) {
                this.addBase64EncodedAttachmentsToIssueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddBase64EncodedAttachmentsToIssueOperationCompleted);
            }
            this.InvokeAsync("addBase64EncodedAttachmentsToIssue", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.addBase64EncodedAttachmentsToIssueOperationCompleted, userState);
        }

        private void OnaddBase64EncodedAttachmentsToIssueOperationCompleted(object arg) {
            if ((this.addBase64EncodedAttachmentsToIssueCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results goes to addBase64EncodedAttachmentsToIssueCompletedEventArgs so a
                // handler can read the boolean outcome after checking Error.
                this.addBase64EncodedAttachmentsToIssueCompletedHandlers(this, new addBase64EncodedAttachmentsToIssueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createProjectFromObjectReturn")]
        public RemoteProject createProjectFromObject(string in0, RemoteProject in1) {
            // The RemoteProject argument in1 is serialized as a SOAP-encoded object. The project
            // returned in element 0 is a newly deserialized instance, not in1 itself.
            object[] results = this.Invoke("createProjectFromObject", new object[] {
                        in0,
                        in1});
            return ((RemoteProject)(results[0]));
        }

        /// <remarks/>
        public void createProjectFromObjectAsync(string in0, RemoteProject in1) {
            this.createProjectFromObjectAsync(in0, in1, null);
        }

        /// <remarks/>
        public void createProjectFromObjectAsync(string in0, RemoteProject in1, object userState) {
            if ((this.createProjectFromObjectOperationCompleted == null)) {
                this.createProjectFromObjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateProjectFromObjectOperationCompleted);
            }
            this.InvokeAsync("createProjectFromObject", new object[] {
                        in0,
                        in1}, this.createProjectFromObjectOperationCompleted, userState);
        }

        private void OncreateProjectFromObjectOperationCompleted(object arg) {
            if ((this.createProjectFromObjectCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwarding Results carries the created RemoteProject to the handler.
                this.createProjectFromObjectCompletedHandlers(this, new createProjectFromObjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSecuritySchemesReturn")]
        public RemoteScheme[] getSecuritySchemes(string in0) {
            // Returns the RemoteScheme array from the getSecuritySchemesReturn reply element, read
            // as element 0 of the results.
            object[] results = this.Invoke("getSecuritySchemes", new object[] {
                        in0});
            return ((RemoteScheme[])(results[0]));
        }

        /// <remarks/>
        public void getSecuritySchemesAsync(string in0) {
            // Passes null as userState, so when two such calls are in flight, handlers have no
            // caller-supplied way to tell which one completed.
            this.getSecuritySchemesAsync(in0, null);
        }

        /// <remarks/>
        public void getSecuritySchemesAsync(string in0, object userState) {
            if ((this.getSecuritySchemesOperationCompleted == null)) {
                this.getSecuritySchemesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSecuritySchemesOperationCompleted);
            }
            this.InvokeAsync("getSecuritySchemes", new object[] {
                        in0}, this.getSecuritySchemesOperationCompleted, userState);
        }

        private void OngetSecuritySchemesOperationCompleted(object arg) {
            if ((this.getSecuritySchemesCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSecuritySchemesCompletedHandlers(this, new getSecuritySchemesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addVersionReturn")]
        public RemoteVersion addVersion(string in0, string in1, RemoteVersion in2) {
            // Two strings and then a RemoteVersion. The object array keeps that order because RPC
            // parameters are matched by position as in0, in1 and in2.
            object[] results = this.Invoke("addVersion", new object[] {
                        in0,
                        in1,
                        in2});
            return ((RemoteVersion)(results[0]));
        }

        /// <remarks/>
        public void addVersionAsync(string in0, string in1, RemoteVersion in2) {
            // Convenience overload, equivalent to passing null as the last argument.
            this.addVersionAsync(in0, in1, in2, null);
        }

        /// <remarks/>
        public void addVersionAsync(string in0, string in1, RemoteVersion in2, object userState) {
            if ((this.addVersionOperationCompleted == null)) {
                this.addVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddVersionOperationCompleted);
            }
            // Sends the same three values as the synchronous addVersion, in the same order,
            // followed by the callback and userState that InvokeAsync needs.
            this.InvokeAsync("addVersion", new object[] {
                        in0,
                        in1,
                        in2}, this.addVersionOperationCompleted, userState);
        }

        private void OnaddVersionOperationCompleted(object arg) {
            if ((this.addVersionCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is forwarded so the handler receives the RemoteVersion the server
                // returned.
                this.addVersionCompletedHandlers(this, new addVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssuesFromFilterReturn")]
        public RemoteIssue[] getIssuesFromFilter(string in0, string in1) {
            // getIssuesFromFilter and the WithLimit variant below share one reply shape, a
            // RemoteIssue array in element 0; this one sends only the two strings.
            object[] results = this.Invoke("getIssuesFromFilter", new object[] {
                        in0,
                        in1});
            return ((RemoteIssue[])(results[0]));
        }

        /// <remarks/>
        public void getIssuesFromFilterAsync(string in0, string in1) {
            this.getIssuesFromFilterAsync(in0, in1, null);
        }

        /// <remarks/>
        public void getIssuesFromFilterAsync(string in0, string in1, object userState) {
            if ((this.getIssuesFromFilterOperationCompleted == null)) {
                this.getIssuesFromFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssuesFromFilterOperationCompleted);
            }
            this.InvokeAsync("getIssuesFromFilter", new object[] {
                        in0,
                        in1}, this.getIssuesFromFilterOperationCompleted, userState);
        }

        private void OngetIssuesFromFilterOperationCompleted(object arg) {
            // Skips building event args entirely when nobody has subscribed.
            if ((this.getIssuesFromFilterCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIssuesFromFilterCompletedHandlers(this, new getIssuesFromFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssuesFromFilterWithLimitReturn")]
        public RemoteIssue[] getIssuesFromFilterWithLimit(string in0, string in1, int in2, int in3) {
            // in2 and in3 are boxed ints placed after the strings. Because they share a type, only
            // their position in this array sets their order, so a swapped pair at a call site goes
            // out unnoticed.
            object[] results = this.Invoke("getIssuesFromFilterWithLimit", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // Same RemoteIssue array cast as getIssuesFromFilter; the only difference is the two
            // extra integers sent.
            return ((RemoteIssue[])(results[0]));
        }

        /// <remarks/>
        public void getIssuesFromFilterWithLimitAsync(string in0, string in1, int in2, int in3) {
            this.getIssuesFromFilterWithLimitAsync(in0, in1, in2, in3, null);
        }

        /// <remarks/>
        public void getIssuesFromFilterWithLimitAsync(string in0, string in1, int in2, int in3, object userState) {
            if ((this.getIssuesFromFilterWithLimitOperationCompleted == null)) {
                this.getIssuesFromFilterWithLimitOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssuesFromFilterWithLimitOperationCompleted);
            }
            // The boxed integers travel in the array exactly as in the synchronous form, so both
            // paths send identical RPC parameters.
            this.InvokeAsync("getIssuesFromFilterWithLimit", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.getIssuesFromFilterWithLimitOperationCompleted, userState);
        }

        private void OngetIssuesFromFilterWithLimitOperationCompleted(object arg) {
            if ((this.getIssuesFromFilterWithLimitCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIssuesFromFilterWithLimitCompletedHandlers(this, new getIssuesFromFilterWithLimitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssuesFromTextSearchWithLimitReturn")]
        public RemoteIssue[] getIssuesFromTextSearchWithLimit(string in0, string in1, int in2, int in3) {
            // Text-search counterpart of getIssuesFromFilterWithLimit with the same four-parameter
            // layout: two strings, then two ints.
            object[] results = this.Invoke("getIssuesFromTextSearchWithLimit", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            return ((RemoteIssue[])(results[0]));
        }

        /// <remarks/>
        public void getIssuesFromTextSearchWithLimitAsync(string in0, string in1, int in2, int in3) {
            this.getIssuesFromTextSearchWithLimitAsync(in0, in1, in2, in3, null);
        }

        /// <remarks/>
        public void getIssuesFromTextSearchWithLimitAsync(string in0, string in1, int in2, int in3, object userState) {
            // Uses its own callback field, so completions of this search never reach the
            // filter-based handlers.
            if ((this.getIssuesFromTextSearchWithLimitOperationCompleted == null)) {
                this.getIssuesFromTextSearchWithLimitOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssuesFromTextSearchWithLimitOperationCompleted);
            }
            this.InvokeAsync("getIssuesFromTextSearchWithLimit", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.getIssuesFromTextSearchWithLimitOperationCompleted, userState);
        }

        private void OngetIssuesFromTextSearchWithLimitOperationCompleted(object arg) {
            if ((this.getIssuesFromTextSearchWithLimitCompletedHandlers != null)) {
                // This cast relies on InvokeAsync handing an InvokeCompletedEventArgs to this
                // callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIssuesFromTextSearchWithLimitCompletedHandlers(this, new getIssuesFromTextSearchWithLimitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProjectsNoSchemesReturn")]
        public RemoteProject[] getProjectsNoSchemes(string in0) {
            // One-string call that returns a RemoteProject array cast from element 0 of the reply.
            object[] results = this.Invoke("getProjectsNoSchemes", new object[] {
                        in0});
            return ((RemoteProject[])(results[0]));
        }

        /// <remarks/>
        public void getProjectsNoSchemesAsync(string in0) {
            this.getProjectsNoSchemesAsync(in0, null);
        }

        /// <remarks/>
        public void getProjectsNoSchemesAsync(string in0, object userState) {
            if ((this.getProjectsNoSchemesOperationCompleted == null)) {
                this.getProjectsNoSchemesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectsNoSchemesOperationCompleted);
            }
            this.InvokeAsync("getProjectsNoSchemes", new object[] {
                        in0}, this.getProjectsNoSchemesOperationCompleted, userState);
        }

        private void OngetProjectsNoSchemesOperationCompleted(object arg) {
            if ((this.getProjectsNoSchemesCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results goes to getProjectsNoSchemesCompletedEventArgs, where the handler reads
                // the project array.
                this.getProjectsNoSchemesCompletedHandlers(this, new getProjectsNoSchemesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void setNewProjectAvatar(string in0, string in1, string in2, string in3) {
            // Four string parameters and no return value. The reply array is discarded, so success
            // is signalled only by Invoke not throwing.
            this.Invoke("setNewProjectAvatar", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
        }

        /// <remarks/>
        public void setNewProjectAvatarAsync(string in0, string in1, string in2, string in3) {
            this.setNewProjectAvatarAsync(in0, in1, in2, in3, null);
        }

        /// <remarks/>
        public void setNewProjectAvatarAsync(string in0, string in1, string in2, string in3, object userState) {
            if ((this.setNewProjectAvatarOperationCompleted == null)) {
                this.setNewProjectAvatarOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetNewProjectAvatarOperationCompleted);
            }
            // The async form sends the same four strings. Because there is no result, completion
            // reports only whether the call failed or was cancelled.
            this.InvokeAsync("setNewProjectAvatar", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.setNewProjectAvatarOperationCompleted, userState);
        }

        /// <summary>
        /// Private target of the setNewProjectAvatar callback; InvokeAsync passes its completion
        /// data in as arg.
        /// </summary>
        private void OnsetNewProjectAvatarOperationCompleted(object arg) {
            if ((this.setNewProjectAvatarCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void completion again: handlers get AsyncCompletedEventArgs, so the outcome
                // consists only of Error, Cancelled and UserState.
                this.setNewProjectAvatarCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            // The new modifier hides the base CancelAsync and only forwards to it. userState must
            // be the same object that was passed to an Async call, and that call's handler then
            // sees Cancelled as true.
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                // Null and empty are rejected before parsing because the Uri constructor throws on
                // both.
                return false;
            }
            // When the URL names no port, Port is filled in from the scheme, for example 80 for
            // http, which puts such URLs below the 1024 threshold.
            System.Uri wsUri = new System.Uri(url);
            // Both conditions must hold, and a port of exactly 1024 counts because the test is
            // greater-or-equal.
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
