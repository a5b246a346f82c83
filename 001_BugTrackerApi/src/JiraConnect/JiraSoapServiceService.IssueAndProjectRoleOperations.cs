/*
 * Adds Jira SOAP operations for issues, projects, priorities, resolutions, issue types, statuses
 * and project roles to the partial JiraSoapServiceService client class. Most operations come in
 * three forms. A blocking method packs its arguments into an object array, passes them with the
 * operation name to the inherited Invoke, and casts the first result. Two Async overloads start
 * InvokeAsync and return at once. Each operation's async calls share one SendOrPostCallback kept
 * in a field, created on first use; it unpacks the InvokeCompletedEventArgs and raises that
 * operation's completion delegate, using plain AsyncCompletedEventArgs for operations that return
 * nothing. Calls go to the instance's Url, which must be set first, as JiraConnect.login does.
 */
namespace BugTrackerApi.JiraConnect
{
    public partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <summary>
        /// Completion callback for async getIssue calls. The raw InvokeCompletedEventArgs from
        /// InvokeAsync is rewrapped as getIssueCompletedEventArgs, so subscribers receive the
        /// results, the error, the cancel flag and the caller's user state in one typed object.
        /// </summary>
        private void OngetIssueOperationCompleted(object arg)
        {
            // With nothing attached, the outcome is dropped, including any error, because the
            // async path reports failures only through this delegate.
            if ((this.getIssueCompleted != null))
            {
                // The cast relies on this method being the callback handed to InvokeAsync, which
                // supplies InvokeCompletedEventArgs; any other argument type would throw
                // InvalidCastException here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIssueCompleted(this, new getIssueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Marks createIssue as an RPC-style SOAP call. Request elements are qualified with the
        /// soap.rpc namespace and the response is read from the jirasoapservice-v2 namespace. The
        /// return value is taken from the element named createIssueReturn, so if the server answers
        /// under other names, deserialization fails and Invoke throws.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createIssueReturn")]
        public RemoteIssue createIssue(string in0, RemoteIssue in1)
        {
            // Invoke finds this method's SOAP metadata by the name string, so the string must stay
            // identical to the C# method name. The array order must match the parameter order, in0
            // then in1, because parameters are serialized by position. The call blocks until the
            // response arrives and throws on a SOAP fault or transport failure.
            object[] results = this.Invoke("createIssue", new object[] { in0, in1 });
            // The single returned issue sits at index 0. A nil element comes back as null, and the
            // cast passes it through unchanged.
            return ((RemoteIssue)(results[0]));
        }

        /// <summary>
        /// Convenience overload that passes null user state, so handlers of createIssueCompleted
        /// see null in UserState for calls started this way.
        /// </summary>
        public void createIssueAsync(string in0, RemoteIssue in1)
        {
            this.createIssueAsync(in0, in1, null);
        }

        /// <summary>
        /// Starts createIssue without blocking and returns at once. The outcome, success or
        /// failure, arrives later through createIssueCompleted instead of as a return value.
        /// </summary>
        public void createIssueAsync(string in0, RemoteIssue in1, object userState)
        {
            // The callback delegate is built once, on the first async call, and reused by every
            // later createIssueAsync on this instance, so all of them funnel into
            // OncreateIssueOperationCompleted.
            if ((this.createIssueOperationCompleted == null))
            {
                this.createIssueOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateIssueOperationCompleted);
            }
            // userState travels untouched to the completion arguments. It is also the value the
            // inherited CancelAsync takes to identify which pending call to cancel.
            this.InvokeAsync("createIssue", new object[] { in0, in1 }, this.createIssueOperationCompleted, userState);
        }

        /// <summary>
        /// Callback for createIssueAsync. It hands subscribers createIssueCompletedEventArgs built
        /// from the returned values, the error, the cancel flag and the user state.
        /// </summary>
        private void OncreateIssueOperationCompleted(object arg)
        {
            if ((this.createIssueCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The arguments go in the order Results, Error, Cancelled, UserState, mirroring
                // the fields of invokeArgs one to one.
                this.createIssueCompleted(this, new createIssueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// updateIssue takes three arguments, the last an array of RemoteFieldValue, and reads the
        /// returned issue from updateIssueReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("updateIssueReturn")]
        public RemoteIssue updateIssue(string in0, string in1, RemoteFieldValue[] in2)
        {
            // in2 is one element of the outer array, so the whole RemoteFieldValue array is
            // serialized as a single SOAP parameter rather than spread out as separate arguments.
            object[] results = this.Invoke("updateIssue", new object[] { in0, in1, in2 });
            return ((RemoteIssue)(results[0]));
        }

        public void updateIssueAsync(string in0, string in1, RemoteFieldValue[] in2)
        {
            // Forwards with null user state; completion still goes through updateIssueCompleted.
            this.updateIssueAsync(in0, in1, in2, null);
        }

        /// <summary>
        /// Same pattern as createIssueAsync with three arguments. The field
        /// updateIssueOperationCompleted keeps the one callback for this operation.
        /// </summary>
        public void updateIssueAsync(string in0, string in1, RemoteFieldValue[] in2, object userState)
        {
            if ((this.updateIssueOperationCompleted == null))
            {
                this.updateIssueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateIssueOperationCompleted);
            }
            this.InvokeAsync("updateIssue", new object[] { in0, in1, in2 }, this.updateIssueOperationCompleted, userState);
        }

        /// <summary>
        /// Raises updateIssueCompleted with updateIssueCompletedEventArgs. Without a subscriber the
        /// updated issue from the response is discarded.
        /// </summary>
        private void OnupdateIssueOperationCompleted(object arg)
        {
            if ((this.updateIssueCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateIssueCompleted(this, new updateIssueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// deleteIssue carries no return-element attribute because it returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void deleteIssue(string in0, string in1)
        {
            // The object array that Invoke returns is ignored. A failed delete shows only as an
            // exception thrown from Invoke.
            this.Invoke("deleteIssue", new object[] { in0, in1 });
        }

        public void deleteIssueAsync(string in0, string in1)
        {
            this.deleteIssueAsync(in0, in1, null);
        }

        /// <summary>
        /// Starts deleteIssue in the background. Since there is no result, completion only reports
        /// whether the call failed or was cancelled.
        /// </summary>
        public void deleteIssueAsync(string in0, string in1, object userState)
        {
            if ((this.deleteIssueOperationCompleted == null))
            {
                this.deleteIssueOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteIssueOperationCompleted);
            }
            this.InvokeAsync("deleteIssue", new object[] { in0, in1 }, this.deleteIssueOperationCompleted, userState);
        }

        /// <summary>
        /// Callback for deleteIssueAsync; it checks deleteIssueCompleted before raising it.
        /// </summary>
        private void OndeleteIssueOperationCompleted(object arg)
        {
            if ((this.deleteIssueCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses plain AsyncCompletedEventArgs and drops invokeArgs.Results, which has
                // nothing to carry for an operation with no return value.
                this.deleteIssueCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// getAvailableActions takes two strings and returns an array of RemoteNamedObject read
        /// from getAvailableActionsReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAvailableActionsReturn")]
        public RemoteNamedObject[] getAvailableActions(string in0, string in1)
        {
            object[] results = this.Invoke("getAvailableActions", new object[] { in0, in1 });
            // The cast requires the deserialized value to be a RemoteNamedObject array; a nil
            // response gives null, not an empty array.
            return ((RemoteNamedObject[])(results[0]));
        }

        public void getAvailableActionsAsync(string in0, string in1)
        {
            this.getAvailableActionsAsync(in0, in1, null);
        }

        public void getAvailableActionsAsync(string in0, string in1, object userState)
        {
            if ((this.getAvailableActionsOperationCompleted == null))
            {
                this.getAvailableActionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAvailableActionsOperationCompleted);
            }
            this.InvokeAsync("getAvailableActions", new object[] { in0, in1 }, this.getAvailableActionsOperationCompleted, userState);
        }

        /// <summary>
        /// From this operation on, the completion delegates carry a CompletedHandlers suffix, as
        /// getAvailableActionsCompletedHandlers does, where the earlier ones end in Completed.
        /// </summary>
        private void OngetAvailableActionsOperationCompleted(object arg)
        {
            // The null test still means nothing is attached and skips the call entirely.
            if ((this.getAvailableActionsCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAvailableActionsCompletedHandlers(this, new getAvailableActionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// getSubTaskIssueTypes takes one argument and yields an array of RemoteIssueType, the same
        /// element type that getIssueTypes and getIssueTypesForProject return.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSubTaskIssueTypesReturn")]
        public RemoteIssueType[] getSubTaskIssueTypes(string in0)
        {
            // Invoke always takes an array, so even a single argument is wrapped in a one-element
            // array.
            object[] results = this.Invoke("getSubTaskIssueTypes", new object[] { in0 });
            return ((RemoteIssueType[])(results[0]));
        }

        public void getSubTaskIssueTypesAsync(string in0)
        {
            this.getSubTaskIssueTypesAsync(in0, null);
        }

        public void getSubTaskIssueTypesAsync(string in0, object userState)
        {
            if ((this.getSubTaskIssueTypesOperationCompleted == null))
            {
                // Created once per instance, like every other callback field here.
                this.getSubTaskIssueTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSubTaskIssueTypesOperationCompleted);
            }
            this.InvokeAsync("getSubTaskIssueTypes", new object[] { in0 }, this.getSubTaskIssueTypesOperationCompleted, userState);
        }

        private void OngetSubTaskIssueTypesOperationCompleted(object arg)
        {
            if ((this.getSubTaskIssueTypesCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSubTaskIssueTypesCompletedHandlers(this, new getSubTaskIssueTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// createProject sends nine parameters, in0 through in8: six strings, then one
        /// RemotePermissionScheme and two RemoteScheme values.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createProjectReturn")]
        public RemoteProject createProject(string in0, string in1, string in2, string in3, string in4, string in5, RemotePermissionScheme in6, RemoteScheme in7, RemoteScheme in8)
        {
            // in7 and in8 share the type RemoteScheme, so swapping them still compiles but sends
            // each scheme in the other's position. The same holds for the six leading strings.
            object[] results = this.Invoke("createProject", new object[] { in0, in1, in2, in3, in4, in5, in6, in7, in8 });
            return ((RemoteProject)(results[0]));
        }

        public void createProjectAsync(string in0, string in1, string in2, string in3, string in4, string in5, RemotePermissionScheme in6, RemoteScheme in7, RemoteScheme in8)
        {
            // Forwards all nine arguments with null user state.
            this.createProjectAsync(in0, in1, in2, in3, in4, in5, in6, in7, in8, null);
        }

        /// <summary>
        /// Builds the same nine-element array as createProject, so both paths send an identical
        /// SOAP signature.
        /// </summary>
        public void createProjectAsync(string in0, string in1, string in2, string in3, string in4, string in5, RemotePermissionScheme in6, RemoteScheme in7, RemoteScheme in8, object userState)
        {
            if ((this.createProjectOperationCompleted == null))
            {
                this.createProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateProjectOperationCompleted);
            }
            this.InvokeAsync("createProject", new object[] { in0, in1, in2, in3, in4, in5, in6, in7, in8 }, this.createProjectOperationCompleted, userState);
        }

        /// <summary>
        /// Completion for createProjectAsync; it wraps the results in
        /// createProjectCompletedEventArgs when a handler is attached.
        /// </summary>
        private void OncreateProjectOperationCompleted(object arg)
        {
            if ((this.createProjectCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createProjectCompletedHandlers(this, new createProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// updateProject sends a RemoteProject and reads a RemoteProject back from
        /// updateProjectReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("updateProjectReturn")]
        public RemoteProject updateProject(string in0, RemoteProject in1)
        {
            // The project object is serialized whole as the second parameter, after in0.
            object[] results = this.Invoke("updateProject", new object[] { in0, in1 });
            return ((RemoteProject)(results[0]));
        }

        public void updateProjectAsync(string in0, RemoteProject in1)
        {
            this.updateProjectAsync(in0, in1, null);
        }

        public void updateProjectAsync(string in0, RemoteProject in1, object userState)
        {
            if ((this.updateProjectOperationCompleted == null))
            {
                this.updateProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateProjectOperationCompleted);
            }
            this.InvokeAsync("updateProject", new object[] { in0, in1 }, this.updateProjectOperationCompleted, userState);
        }

        /// <summary>
        /// Completion for updateProjectAsync, raised through updateProjectCompletedHandlers.
        /// </summary>
        private void OnupdateProjectOperationCompleted(object arg)
        {
            if ((this.updateProjectCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateProjectCompletedHandlers(this, new updateProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// getProjectByKey takes two strings and reads a single RemoteProject from
        /// getProjectByKeyReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProjectByKeyReturn")]
        public RemoteProject getProjectByKey(string in0, string in1)
        {
            // Both arguments are strings, so the compiler cannot catch them being passed in the
            // wrong order; the service receives them only by position.
            object[] results = this.Invoke("getProjectByKey", new object[] { in0, in1 });
            return ((RemoteProject)(results[0]));
        }

        public void getProjectByKeyAsync(string in0, string in1)
        {
            this.getProjectByKeyAsync(in0, in1, null);
        }

        public void getProjectByKeyAsync(string in0, string in1, object userState)
        {
            if ((this.getProjectByKeyOperationCompleted == null))
            {
                this.getProjectByKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectByKeyOperationCompleted);
            }
            this.InvokeAsync("getProjectByKey", new object[] { in0, in1 }, this.getProjectByKeyOperationCompleted, userState);
        }

        private void OngetProjectByKeyOperationCompleted(object arg)
        {
            if ((this.getProjectByKeyCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProjectByKeyCompletedHandlers(this, new getProjectByKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// removeAllRoleActorsByProject returns nothing and takes a RemoteProject object rather
        /// than a key string.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void removeAllRoleActorsByProject(string in0, RemoteProject in1)
        {
            // Success is silent; only an exception from Invoke signals failure.
            this.Invoke("removeAllRoleActorsByProject", new object[] { in0, in1 });
        }

        public void removeAllRoleActorsByProjectAsync(string in0, RemoteProject in1)
        {
            this.removeAllRoleActorsByProjectAsync(in0, in1, null);
        }

        public void removeAllRoleActorsByProjectAsync(string in0, RemoteProject in1, object userState)
        {
            if ((this.removeAllRoleActorsByProjectOperationCompleted == null))
            {
                this.removeAllRoleActorsByProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveAllRoleActorsByProjectOperationCompleted);
            }
            this.InvokeAsync("removeAllRoleActorsByProject", new object[] { in0, in1 }, this.removeAllRoleActorsByProjectOperationCompleted, userState);
        }

        /// <summary>
        /// Completion for removeAllRoleActorsByProjectAsync.
        /// </summary>
        private void OnremoveAllRoleActorsByProjectOperationCompleted(object arg)
        {
            if ((this.removeAllRoleActorsByProjectCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // As with the other operations that return nothing, only the error, the cancel
                // flag and the user state reach subscribers.
                this.removeAllRoleActorsByProjectCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// getPriorities and the three lookups after it, getResolutions, getIssueTypes and
        /// getStatuses, share one shape: a single string argument and an array result.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getPrioritiesReturn")]
        public RemotePriority[] getPriorities(string in0)
        {
            object[] results = this.Invoke("getPriorities", new object[] { in0 });
            // The cast passes a null result through, so callers must handle a null array as well
            // as an empty one.
            return ((RemotePriority[])(results[0]));
        }

        public void getPrioritiesAsync(string in0)
        {
            this.getPrioritiesAsync(in0, null);
        }

        public void getPrioritiesAsync(string in0, object userState)
        {
            if ((this.getPrioritiesOperationCompleted == null))
            {
                this.getPrioritiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPrioritiesOperationCompleted);
            }
            this.InvokeAsync("getPriorities", new object[] { in0 }, this.getPrioritiesOperationCompleted, userState);
        }

        private void OngetPrioritiesOperationCompleted(object arg)
        {
            if ((this.getPrioritiesCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPrioritiesCompletedHandlers(this, new getPrioritiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// getResolutions returns RemoteResolution[] read from getResolutionsReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getResolutionsReturn")]
        public RemoteResolution[] getResolutions(string in0)
        {
            object[] results = this.Invoke("getResolutions", new object[] { in0 });
            return ((RemoteResolution[])(results[0]));
        }

        public void getResolutionsAsync(string in0)
        {
            this.getResolutionsAsync(in0, null);
        }

        public void getResolutionsAsync(string in0, object userState)
        {
            if ((this.getResolutionsOperationCompleted == null))
            {
                this.getResolutionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetResolutionsOperationCompleted);
            }
            this.InvokeAsync("getResolutions", new object[] { in0 }, this.getResolutionsOperationCompleted, userState);
        }

        private void OngetResolutionsOperationCompleted(object arg)
        {
            if ((this.getResolutionsCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getResolutionsCompletedHandlers(this, new getResolutionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// getIssueTypes returns RemoteIssueType[] from getIssueTypesReturn.
        /// getIssueTypesForProject, further down, returns the same type but adds a second string
        /// argument.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssueTypesReturn")]
        public RemoteIssueType[] getIssueTypes(string in0)
        {
            object[] results = this.Invoke("getIssueTypes", new object[] { in0 });
            return ((RemoteIssueType[])(results[0]));
        }

        public void getIssueTypesAsync(string in0)
        {
            this.getIssueTypesAsync(in0, null);
        }

        public void getIssueTypesAsync(string in0, object userState)
        {
            if ((this.getIssueTypesOperationCompleted == null))
            {
                this.getIssueTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssueTypesOperationCompleted);
            }
            this.InvokeAsync("getIssueTypes", new object[] { in0 }, this.getIssueTypesOperationCompleted, userState);
        }

        private void OngetIssueTypesOperationCompleted(object arg)
        {
            if ((this.getIssueTypesCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIssueTypesCompletedHandlers(this, new getIssueTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// getStatuses returns RemoteStatus[] from getStatusesReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getStatusesReturn")]
        public RemoteStatus[] getStatuses(string in0)
        {
            object[] results = this.Invoke("getStatuses", new object[] { in0 });
            return ((RemoteStatus[])(results[0]));
        }

        public void getStatusesAsync(string in0)
        {
            this.getStatusesAsync(in0, null);
        }

        public void getStatusesAsync(string in0, object userState)
        {
            if ((this.getStatusesOperationCompleted == null))
            {
                this.getStatusesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetStatusesOperationCompleted);
            }
            this.InvokeAsync("getStatuses", new object[] { in0 }, this.getStatusesOperationCompleted, userState);
        }

        private void OngetStatusesOperationCompleted(object arg)
        {
            if ((this.getStatusesCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getStatusesCompletedHandlers(this, new getStatusesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// getIssueTypesForProject sends two strings, in0 and in1, and returns RemoteIssueType[]
        /// from getIssueTypesForProjectReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssueTypesForProjectReturn")]
        public RemoteIssueType[] getIssueTypesForProject(string in0, string in1)
        {
            object[] results = this.Invoke("getIssueTypesForProject", new object[] { in0, in1 });
            return ((RemoteIssueType[])(results[0]));
        }

        public void getIssueTypesForProjectAsync(string in0, string in1)
        {
            this.getIssueTypesForProjectAsync(in0, in1, null);
        }

        public void getIssueTypesForProjectAsync(string in0, string in1, object userState)
        {
            if ((this.getIssueTypesForProjectOperationCompleted == null))
            {
                this.getIssueTypesForProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssueTypesForProjectOperationCompleted);
            }
            this.InvokeAsync("getIssueTypesForProject", new object[] { in0, in1 }, this.getIssueTypesForProjectOperationCompleted, userState);
        }

        private void OngetIssueTypesForProjectOperationCompleted(object arg)
        {
            if ((this.getIssueTypesForProjectCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIssueTypesForProjectCompletedHandlers(this, new getIssueTypesForProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// getProjectRoles takes one string and returns an array of RemoteProjectRole.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProjectRolesReturn")]
        public RemoteProjectRole[] getProjectRoles(string in0)
        {
            object[] results = this.Invoke("getProjectRoles", new object[] { in0 });
            return ((RemoteProjectRole[])(results[0]));
        }

        public void getProjectRolesAsync(string in0)
        {
            this.getProjectRolesAsync(in0, null);
        }

        public void getProjectRolesAsync(string in0, object userState)
        {
            if ((this.getProjectRolesOperationCompleted == null))
            {
                this.getProjectRolesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectRolesOperationCompleted);
            }
            this.InvokeAsync("getProjectRoles", new object[] { in0 }, this.getProjectRolesOperationCompleted, userState);
        }

        private void OngetProjectRolesOperationCompleted(object arg)
        {
            if ((this.getProjectRolesCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProjectRolesCompletedHandlers(this, new getProjectRolesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// getProjectRole is the only operation here that takes a long. in1 is boxed into the
        /// object array and serialized as a SOAP long.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProjectRoleReturn")]
        public RemoteProjectRole getProjectRole(string in0, long in1)
        {
            // Boxing keeps the numeric value, so a role id such as 10002 is sent as the long
            // 10002.
            object[] results = this.Invoke("getProjectRole", new object[] { in0, in1 });
            return ((RemoteProjectRole)(results[0]));
        }

        public void getProjectRoleAsync(string in0, long in1)
        {
            this.getProjectRoleAsync(in0, in1, null);
        }

        public void getProjectRoleAsync(string in0, long in1, object userState)
        {
            if ((this.getProjectRoleOperationCompleted == null))
            {
                this.getProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectRoleOperationCompleted);
            }
            this.InvokeAsync("getProjectRole", new object[] { in0, in1 }, this.getProjectRoleOperationCompleted, userState);
        }

        private void OngetProjectRoleOperationCompleted(object arg)
        {
            if ((this.getProjectRoleCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProjectRoleCompletedHandlers(this, new getProjectRoleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// getProjectRoleActors takes a role and a project object and returns a single
        /// RemoteProjectRoleActors from getProjectRoleActorsReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProjectRoleActorsReturn")]
        public RemoteProjectRoleActors getProjectRoleActors(string in0, RemoteProjectRole in1, RemoteProject in2)
        {
            object[] results = this.Invoke("getProjectRoleActors", new object[] { in0, in1, in2 });
            return ((RemoteProjectRoleActors)(results[0]));
        }

        public void getProjectRoleActorsAsync(string in0, RemoteProjectRole in1, RemoteProject in2)
        {
            this.getProjectRoleActorsAsync(in0, in1, in2, null);
        }

        public void getProjectRoleActorsAsync(string in0, RemoteProjectRole in1, RemoteProject in2, object userState)
        {
            if ((this.getProjectRoleActorsOperationCompleted == null))
            {
                this.getProjectRoleActorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectRoleActorsOperationCompleted);
            }
            this.InvokeAsync("getProjectRoleActors", new object[] { in0, in1, in2 }, this.getProjectRoleActorsOperationCompleted, userState);
        }

        private void OngetProjectRoleActorsOperationCompleted(object arg)
        {
            if ((this.getProjectRoleActorsCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProjectRoleActorsCompletedHandlers(this, new getProjectRoleActorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// getDefaultRoleActors takes only a role, with no project, and returns RemoteRoleActors,
        /// which differs from the RemoteProjectRoleActors that getProjectRoleActors returns.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDefaultRoleActorsReturn")]
        public RemoteRoleActors getDefaultRoleActors(string in0, RemoteProjectRole in1)
        {
            object[] results = this.Invoke("getDefaultRoleActors", new object[] { in0, in1 });
            return ((RemoteRoleActors)(results[0]));
        }

        public void getDefaultRoleActorsAsync(string in0, RemoteProjectRole in1)
        {
            this.getDefaultRoleActorsAsync(in0, in1, null);
        }

        public void getDefaultRoleActorsAsync(string in0, RemoteProjectRole in1, object userState)
        {
            if ((this.getDefaultRoleActorsOperationCompleted == null))
            {
                this.getDefaultRoleActorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDefaultRoleActorsOperationCompleted);
            }
            this.InvokeAsync("getDefaultRoleActors", new object[] { in0, in1 }, this.getDefaultRoleActorsOperationCompleted, userState);
        }

        private void OngetDefaultRoleActorsOperationCompleted(object arg)
        {
            if ((this.getDefaultRoleActorsCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDefaultRoleActorsCompletedHandlers(this, new getDefaultRoleActorsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// removeAllRoleActorsByNameAndType takes three strings and returns nothing. All three are
        /// matched by position, so their order must be kept.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void removeAllRoleActorsByNameAndType(string in0, string in1, string in2)
        {
            this.Invoke("removeAllRoleActorsByNameAndType", new object[] { in0, in1, in2 });
        }

        public void removeAllRoleActorsByNameAndTypeAsync(string in0, string in1, string in2)
        {
            this.removeAllRoleActorsByNameAndTypeAsync(in0, in1, in2, null);
        }

        public void removeAllRoleActorsByNameAndTypeAsync(string in0, string in1, string in2, object userState)
        {
            if ((this.removeAllRoleActorsByNameAndTypeOperationCompleted == null))
            {
                this.removeAllRoleActorsByNameAndTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveAllRoleActorsByNameAndTypeOperationCompleted);
            }
            this.InvokeAsync("removeAllRoleActorsByNameAndType", new object[] { in0, in1, in2 }, this.removeAllRoleActorsByNameAndTypeOperationCompleted, userState);
        }

        private void OnremoveAllRoleActorsByNameAndTypeOperationCompleted(object arg)
        {
            if ((this.removeAllRoleActorsByNameAndTypeCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removeAllRoleActorsByNameAndTypeCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// deleteProjectRole takes a role and a bool. The bool in2 is boxed and sent as the third
        /// parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void deleteProjectRole(string in0, RemoteProjectRole in1, bool in2)
        {
            this.Invoke("deleteProjectRole", new object[] { in0, in1, in2 });
        }

        public void deleteProjectRoleAsync(string in0, RemoteProjectRole in1, bool in2)
        {
            this.deleteProjectRoleAsync(in0, in1, in2, null);
        }

        public void deleteProjectRoleAsync(string in0, RemoteProjectRole in1, bool in2, object userState)
        {
            if ((this.deleteProjectRoleOperationCompleted == null))
            {
                this.deleteProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteProjectRoleOperationCompleted);
            }
            this.InvokeAsync("deleteProjectRole", new object[] { in0, in1, in2 }, this.deleteProjectRoleOperationCompleted, userState);
        }

        private void OndeleteProjectRoleOperationCompleted(object arg)
        {
            if ((this.deleteProjectRoleCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteProjectRoleCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// updateProjectRole sends a RemoteProjectRole and returns nothing, unlike updateProject,
        /// which returns the updated project.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void updateProjectRole(string in0, RemoteProjectRole in1)
        {
            this.Invoke("updateProjectRole", new object[] { in0, in1 });
        }

        public void updateProjectRoleAsync(string in0, RemoteProjectRole in1)
        {
            this.updateProjectRoleAsync(in0, in1, null);
        }

        public void updateProjectRoleAsync(string in0, RemoteProjectRole in1, object userState)
        {
            if ((this.updateProjectRoleOperationCompleted == null))
            {
                this.updateProjectRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateProjectRoleOperationCompleted);
            }
            this.InvokeAsync("updateProjectRole", new object[] { in0, in1 }, this.updateProjectRoleOperationCompleted, userState);
        }

        private void OnupdateProjectRoleOperationCompleted(object arg)
        {
            if ((this.updateProjectRoleCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateProjectRoleCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// createProjectRole returns the RemoteProjectRole that the service sends back in
        /// createProjectRoleReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace = "http://soap.rpc.jira.atlassian.com", ResponseNamespace = "http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createProjectRoleReturn")]
        public RemoteProjectRole createProjectRole(string in0, RemoteProjectRole in1)
        {
            // The role passed in as in1 is not changed. The role at index 0 is a separately
            // deserialized object.
            object[] results = this.Invoke("createProjectRole", new object[] { in0, in1 });
            return ((RemoteProjectRole)(results[0]));
        }

        /// <summary>
        /// Starts createProjectRole with null user state by forwarding to the overload that takes
        /// one.
        /// </summary>
        public void createProjectRoleAsync(string in0, RemoteProjectRole in1)
        {
            this.createProjectRoleAsync(in0, in1, null);
        }
    }
}
