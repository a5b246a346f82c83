/*
 * Wraps remote SOAP operations for project schemes, avatars, permission schemes, secured issue
 * creation, attachments, comments, workflow actions and issue lookup as methods of an HTTP SOAP
 * client proxy. For each operation, a blocking method hands its arguments in declared order to
 * Invoke and, unless it returns void, casts the first result element. Two async overloads start
 * the same call through InvokeAsync, and the shorter one passes a null userState. Completion flows
 * back through a private method that wraps the InvokeCompletedEventArgs in event arguments and
 * raises a delegate field if one is attached. Per-operation SendOrPostCallback fields are created
 * on first async use and reused by later calls on the instance.
 */
namespace BugTrackerApi.JiraConnect {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Marks the call as RPC style with an empty SOAPAction header. The request wrapper element
        /// is written in the first namespace and the response wrapper is expected in the second, so
        /// editing either string changes what the server receives or what the client accepts back.
        /// The return attribute names getProjectWithSchemesByIdReturn as the response element the
        /// value is deserialized from.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProjectWithSchemesByIdReturn")]
        public RemoteProject getProjectWithSchemesById(string in0, long in1) {
            // Invoke finds this method's SOAP mapping by name, serializes in0 and in1 as the RPC
            // parameters and blocks until the reply arrives. Array slots are paired with the
            // method's parameters by position, so the order here must follow the parameter list.
            // An error reply from the server is thrown from this call as a SoapException.
            object[] results = Invoke("getProjectWithSchemesById", new object[] {
                        in0,
                        in1});
            // Invoke returns the return value at index 0, followed by any out values. The cast
            // yields null when that element is null and throws InvalidCastException if the
            // deserialized object has another type.
            return ((RemoteProject)(results[0]));
        }
        
        /// <summary>
        /// Starts the call with a null userState, so there is no distinct token to match in the
        /// completion handler or to pass to CancelAsync for this particular call.
        /// </summary>
        public void getProjectWithSchemesByIdAsync(string in0, long in1) {
            this.getProjectWithSchemesByIdAsync(in0, in1, null);
        }
        
        /// <summary>
        /// Creates the completion callback on the first async call and keeps it in a field, so
        /// later calls on this instance reuse the same delegate instead of building a new one each
        /// time.
        /// </summary>
        public void getProjectWithSchemesByIdAsync(string in0, long in1, object userState) {
            if ((this.getProjectWithSchemesByIdOperationCompleted == null)) {
                this.getProjectWithSchemesByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectWithSchemesByIdOperationCompleted);
            }
            // InvokeAsync returns at once while the reply is read elsewhere. The callback is
            // posted through the synchronization context that is current at this call, so a call
            // started on a UI thread completes on that thread. userState travels unchanged to the
            // completion arguments.
            this.InvokeAsync("getProjectWithSchemesById", new object[] {
                        in0,
                        in1}, this.getProjectWithSchemesByIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs on the captured context. When no handler delegate
        /// is attached, the result and any error it carries are dropped without notice.
        /// </summary>
        private void OngetProjectWithSchemesByIdOperationCompleted(object arg) {
            if ((this.getProjectWithSchemesByIdCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the raw Results array, Error, Cancelled and UserState into
                // operation-specific event arguments, which expose Results to the handler in typed
                // form. Handlers read Error and Cancelled alongside it to know whether a value
                // actually arrived.
                this.getProjectWithSchemesByIdCompletedHandlers(this, new getProjectWithSchemesByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The array return type makes the deserializer build a RemoteSecurityLevel[] from the
        /// encoded array in the getSecurityLevelsReturn element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSecurityLevelsReturn")]
        public RemoteSecurityLevel[] getSecurityLevels(string in0, string in1) {
            // Both arguments are strings, so swapping the values of in0 and in1 still serializes
            // without any client-side error; only their position ties each value to its parameter.
            object[] results = Invoke("getSecurityLevels", new object[] {
                        in0,
                        in1});
            // If the reply carries a nil array, the cast gives null rather than an empty array, so
            // callers that iterate the result need a null check.
            return ((RemoteSecurityLevel[])(results[0]));
        }
        
        public void getSecurityLevelsAsync(string in0, string in1) {
            this.getSecurityLevelsAsync(in0, in1, null);
        }
        
        /// <summary>
        /// Each operation keeps its own callback field, so starting getSecurityLevels leaves the
        /// callbacks of other operations already in flight untouched.
        /// </summary>
        public void getSecurityLevelsAsync(string in0, string in1, object userState) {
            if ((this.getSecurityLevelsOperationCompleted == null)) {
                this.getSecurityLevelsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSecurityLevelsOperationCompleted);
            }
            this.InvokeAsync("getSecurityLevels", new object[] {
                        in0,
                        in1}, this.getSecurityLevelsOperationCompleted, userState);
        }
        
        /// <summary>
        /// The handler field is checked at completion time rather than at start, so a handler
        /// attached after the call begins but before the reply arrives still receives this result.
        /// </summary>
        private void OngetSecurityLevelsOperationCompleted(object arg) {
            if ((this.getSecurityLevelsCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSecurityLevelsCompletedHandlers(this, new getSecurityLevelsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes three arguments, the third a bool sent as an encoded boolean, and returns an array
        /// of RemoteAvatar read from getProjectAvatarsReturn.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProjectAvatarsReturn")]
        public RemoteAvatar[] getProjectAvatars(string in0, string in1, bool in2) {
            // in2 is boxed into the object array. The serializer pairs slots with parameters by
            // position, so in0, in1, in2 must stay in this order.
            object[] results = Invoke("getProjectAvatars", new object[] {
                        in0,
                        in1,
                        in2});
            return ((RemoteAvatar[])(results[0]));
        }
        
        public void getProjectAvatarsAsync(string in0, string in1, bool in2) {
            // Forwards with a null userState to the four-argument overload, which does the actual
            // work.
            this.getProjectAvatarsAsync(in0, in1, in2, null);
        }
        
        public void getProjectAvatarsAsync(string in0, string in1, bool in2, object userState) {
            if ((this.getProjectAvatarsOperationCompleted == null)) {
                this.getProjectAvatarsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectAvatarsOperationCompleted);
            }
            // The three values are captured in a new array at this point, so changing the caller's
            // variables afterwards does not alter the request.
            this.InvokeAsync("getProjectAvatars", new object[] {
                        in0,
                        in1,
                        in2}, this.getProjectAvatarsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw results in getProjectAvatarsCompletedEventArgs only when a handler is
        /// attached; otherwise nothing is allocated.
        /// </summary>
        private void OngetProjectAvatarsOperationCompleted(object arg) {
            if ((this.getProjectAvatarsCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getProjectAvatarsCompletedHandlers(this, new getProjectAvatarsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Carries no return attribute because the operation returns nothing, so the response has
        /// no value element to read.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void setProjectAvatar(string in0, string in1, long in2) {
            // The array returned by Invoke is discarded. Success is signalled only by the call
            // returning without an exception.
            this.Invoke("setProjectAvatar", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        public void setProjectAvatarAsync(string in0, string in1, long in2) {
            this.setProjectAvatarAsync(in0, in1, in2, null);
        }
        
        /// <summary>
        /// Async calls of this void operation are still tracked by userState, so concurrent calls
        /// need distinct userState values to be told apart in the handler.
        /// </summary>
        public void setProjectAvatarAsync(string in0, string in1, long in2, object userState) {
            if ((this.setProjectAvatarOperationCompleted == null)) {
                this.setProjectAvatarOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetProjectAvatarOperationCompleted);
            }
            this.InvokeAsync("setProjectAvatar", new object[] {
                        in0,
                        in1,
                        in2}, this.setProjectAvatarOperationCompleted, userState);
        }
        
        /// <summary>
        /// The operation has no result, so completion uses the plain AsyncCompletedEventArgs, which
        /// holds only Error, Cancelled and UserState. The Results array of the invoke arguments is
        /// not passed on.
        /// </summary>
        private void OnsetProjectAvatarOperationCompleted(object arg) {
            if ((this.setProjectAvatarCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setProjectAvatarCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProjectAvatarReturn")]
        public RemoteAvatar getProjectAvatar(string in0, string in1) {
            object[] results = Invoke("getProjectAvatar", new object[] {
                        in0,
                        in1});
            // A null results[0] yields a null avatar rather than an exception, so callers must
            // check before using the value.
            return ((RemoteAvatar)(results[0]));
        }
        
        public void getProjectAvatarAsync(string in0, string in1) {
            this.getProjectAvatarAsync(in0, in1, null);
        }
        
        public void getProjectAvatarAsync(string in0, string in1, object userState) {
            if ((this.getProjectAvatarOperationCompleted == null)) {
                this.getProjectAvatarOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProjectAvatarOperationCompleted);
            }
            this.InvokeAsync("getProjectAvatar", new object[] {
                        in0,
                        in1}, this.getProjectAvatarOperationCompleted, userState);
        }
        
        private void OngetProjectAvatarOperationCompleted(object arg) {
            if ((this.getProjectAvatarCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results to getProjectAvatarCompletedEventArgs, which surfaces the single
                // avatar to the handler.
                this.getProjectAvatarCompletedHandlers(this, new getProjectAvatarCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A void operation taking a long, sent as a 64-bit encoded integer, so values beyond the
        /// int range pass through intact.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void deleteProjectAvatar(string in0, long in1) {
            // As with setProjectAvatar, nothing is read back; a missing or rejected target
            // surfaces only as an exception from Invoke.
            this.Invoke("deleteProjectAvatar", new object[] {
                        in0,
                        in1});
        }
        
        public void deleteProjectAvatarAsync(string in0, long in1) {
            this.deleteProjectAvatarAsync(in0, in1, null);
        }
        
        /// <summary>
        /// The long in1 is boxed into the argument array and travels with the request; the
        /// userState object is kept separately and never sent to the server.
        /// </summary>
        public void deleteProjectAvatarAsync(string in0, long in1, object userState) {
            if ((this.deleteProjectAvatarOperationCompleted == null)) {
                this.deleteProjectAvatarOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteProjectAvatarOperationCompleted);
            }
            this.InvokeAsync("deleteProjectAvatar", new object[] {
                        in0,
                        in1}, this.deleteProjectAvatarOperationCompleted, userState);
        }
        
        private void OndeleteProjectAvatarOperationCompleted(object arg) {
            if ((this.deleteProjectAvatarCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses AsyncCompletedEventArgs because the operation yields nothing, so the
                // handler learns only whether Error is set or the call was cancelled.
                this.deleteProjectAvatarCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getNotificationSchemesReturn")]
        public RemoteScheme[] getNotificationSchemes(string in0) {
            // Even a single argument must be wrapped in an object array, because Invoke always
            // takes the parameter list as one array.
            object[] results = Invoke("getNotificationSchemes", new object[] {
                        in0});
            return ((RemoteScheme[])(results[0]));
        }
        
        public void getNotificationSchemesAsync(string in0) {
            this.getNotificationSchemesAsync(in0, null);
        }
        
        public void getNotificationSchemesAsync(string in0, object userState) {
            if ((this.getNotificationSchemesOperationCompleted == null)) {
                this.getNotificationSchemesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNotificationSchemesOperationCompleted);
            }
            // The one-element argument array is built fresh for each call, so concurrent async
            // calls never share argument storage.
            this.InvokeAsync("getNotificationSchemes", new object[] {
                        in0}, this.getNotificationSchemesOperationCompleted, userState);
        }
        
        private void OngetNotificationSchemesOperationCompleted(object arg) {
            if ((this.getNotificationSchemesCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getNotificationSchemesCompletedHandlers(this, new getNotificationSchemesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getPermissionSchemesReturn")]
        public RemotePermissionScheme[] getPermissionSchemes(string in0) {
            object[] results = Invoke("getPermissionSchemes", new object[] {
                        in0});
            // The cast targets RemotePermissionScheme[] specifically; an array of the broader
            // RemoteScheme type read from the reply would fail this cast with
            // InvalidCastException.
            return ((RemotePermissionScheme[])(results[0]));
        }
        
        public void getPermissionSchemesAsync(string in0) {
            this.getPermissionSchemesAsync(in0, null);
        }
        
        public void getPermissionSchemesAsync(string in0, object userState) {
            if ((this.getPermissionSchemesOperationCompleted == null)) {
                this.getPermissionSchemesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPermissionSchemesOperationCompleted);
            }
            this.InvokeAsync("getPermissionSchemes", new object[] {
                        in0}, this.getPermissionSchemesOperationCompleted, userState);
        }
        
        private void OngetPermissionSchemesOperationCompleted(object arg) {
            if ((this.getPermissionSchemesCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPermissionSchemesCompletedHandlers(this, new getPermissionSchemesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAllPermissionsReturn")]
        public RemotePermission[] getAllPermissions(string in0) {
            // Takes only in0, so the result does not depend on any project or scheme argument from
            // the caller.
            object[] results = Invoke("getAllPermissions", new object[] {
                        in0});
            return ((RemotePermission[])(results[0]));
        }
        
        public void getAllPermissionsAsync(string in0) {
            this.getAllPermissionsAsync(in0, null);
        }
        
        public void getAllPermissionsAsync(string in0, object userState) {
            if ((this.getAllPermissionsOperationCompleted == null)) {
                this.getAllPermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAllPermissionsOperationCompleted);
            }
            this.InvokeAsync("getAllPermissions", new object[] {
                        in0}, this.getAllPermissionsOperationCompleted, userState);
        }
        
        private void OngetAllPermissionsOperationCompleted(object arg) {
            if ((this.getAllPermissionsCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAllPermissionsCompletedHandlers(this, new getAllPermissionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createPermissionSchemeReturn")]
        public RemotePermissionScheme createPermissionScheme(string in0, string in1, string in2) {
            object[] results = Invoke("createPermissionScheme", new object[] {
                        in0,
                        in1,
                        in2});
            // The returned scheme is a new object built by the deserializer from the reply, not an
            // instance the caller supplied.
            return ((RemotePermissionScheme)(results[0]));
        }
        
        public void createPermissionSchemeAsync(string in0, string in1, string in2) {
            this.createPermissionSchemeAsync(in0, in1, in2, null);
        }
        
        public void createPermissionSchemeAsync(string in0, string in1, string in2, object userState) {
            if ((this.createPermissionSchemeOperationCompleted == null)) {
                this.createPermissionSchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreatePermissionSchemeOperationCompleted);
            }
            this.InvokeAsync("createPermissionScheme", new object[] {
                        in0,
                        in1,
                        in2}, this.createPermissionSchemeOperationCompleted, userState);
        }
        
        private void OncreatePermissionSchemeOperationCompleted(object arg) {
            if ((this.createPermissionSchemeCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createPermissionSchemeCompletedHandlers(this, new createPermissionSchemeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addPermissionToReturn")]
        public RemotePermissionScheme addPermissionTo(string in0, RemotePermissionScheme in1, RemotePermission in2, RemoteEntity in3) {
            // The argument order is string, scheme, permission, entity, matching the parameter
            // list. Reordering would pair values with the wrong parameter mappings.
            object[] results = Invoke("addPermissionTo", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // The updated scheme comes back as a fresh object; the in1 instance the caller passed
            // is not modified by this call.
            return ((RemotePermissionScheme)(results[0]));
        }
        
        public void addPermissionToAsync(string in0, RemotePermissionScheme in1, RemotePermission in2, RemoteEntity in3) {
            this.addPermissionToAsync(in0, in1, in2, in3, null);
        }
        
        /// <summary>
        /// The async overload serializes the same four objects later, on the worker side of the
        /// call, so a caller that mutates them before completion may change what is sent.
        /// </summary>
        public void addPermissionToAsync(string in0, RemotePermissionScheme in1, RemotePermission in2, RemoteEntity in3, object userState) {
            if ((this.addPermissionToOperationCompleted == null)) {
                this.addPermissionToOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddPermissionToOperationCompleted);
            }
            this.InvokeAsync("addPermissionTo", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.addPermissionToOperationCompleted, userState);
        }
        
        private void OnaddPermissionToOperationCompleted(object arg) {
            if ((this.addPermissionToCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addPermissionToCompletedHandlers(this, new addPermissionToCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("deletePermissionFromReturn")]
        public RemotePermissionScheme deletePermissionFrom(string in0, RemotePermissionScheme in1, RemotePermission in2, RemoteEntity in3) {
            object[] results = Invoke("deletePermissionFrom", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            return ((RemotePermissionScheme)(results[0]));
        }
        
        public void deletePermissionFromAsync(string in0, RemotePermissionScheme in1, RemotePermission in2, RemoteEntity in3) {
            this.deletePermissionFromAsync(in0, in1, in2, in3, null);
        }
        
        /// <summary>
        /// The scheme, permission and entity arguments are held only by reference in the array
        /// until they are serialized, so the caller should leave them unchanged until the call
        /// completes.
        /// </summary>
        public void deletePermissionFromAsync(string in0, RemotePermissionScheme in1, RemotePermission in2, RemoteEntity in3, object userState) {
            if ((this.deletePermissionFromOperationCompleted == null)) {
                this.deletePermissionFromOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeletePermissionFromOperationCompleted);
            }
            this.InvokeAsync("deletePermissionFrom", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.deletePermissionFromOperationCompleted, userState);
        }
        
        private void OndeletePermissionFromOperationCompleted(object arg) {
            if ((this.deletePermissionFromCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results are passed to deletePermissionFromCompletedEventArgs, which exposes the
                // updated scheme to the handler.
                this.deletePermissionFromCompletedHandlers(this, new deletePermissionFromCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void deletePermissionScheme(string in0, string in1) {
            this.Invoke("deletePermissionScheme", new object[] {
                        in0,
                        in1});
        }
        
        public void deletePermissionSchemeAsync(string in0, string in1) {
            this.deletePermissionSchemeAsync(in0, in1, null);
        }
        
        public void deletePermissionSchemeAsync(string in0, string in1, object userState) {
            if ((this.deletePermissionSchemeOperationCompleted == null)) {
                this.deletePermissionSchemeOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeletePermissionSchemeOperationCompleted);
            }
            this.InvokeAsync("deletePermissionScheme", new object[] {
                        in0,
                        in1}, this.deletePermissionSchemeOperationCompleted, userState);
        }
        
        private void OndeletePermissionSchemeOperationCompleted(object arg) {
            if ((this.deletePermissionSchemeCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports through AsyncCompletedEventArgs, so a deletion that the server rejects
                // shows up only in Error.
                this.deletePermissionSchemeCompletedHandlers(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("createIssueWithSecurityLevelReturn")]
        public RemoteIssue createIssueWithSecurityLevel(string in0, RemoteIssue in1, long in2) {
            object[] results = Invoke("createIssueWithSecurityLevel", new object[] {
                        in0,
                        in1,
                        in2});
            // The returned RemoteIssue is a separate object from in1, so values the server fills
            // in appear only on the returned instance.
            return ((RemoteIssue)(results[0]));
        }
        
        public void createIssueWithSecurityLevelAsync(string in0, RemoteIssue in1, long in2) {
            this.createIssueWithSecurityLevelAsync(in0, in1, in2, null);
        }
        
        public void createIssueWithSecurityLevelAsync(string in0, RemoteIssue in1, long in2, object userState) {
            if ((this.createIssueWithSecurityLevelOperationCompleted == null)) {
                this.createIssueWithSecurityLevelOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateIssueWithSecurityLevelOperationCompleted);
            }
            // in1 is serialized when the request is written, not when this method is called, so
            // its state at send time is what the server receives.
            this.InvokeAsync("createIssueWithSecurityLevel", new object[] {
                        in0,
                        in1,
                        in2}, this.createIssueWithSecurityLevelOperationCompleted, userState);
        }
        
        private void OncreateIssueWithSecurityLevelOperationCompleted(object arg) {
            if ((this.createIssueWithSecurityLevelCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createIssueWithSecurityLevelCompletedHandlers(this, new createIssueWithSecurityLevelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addAttachmentsToIssueReturn")]
        public bool addAttachmentsToIssue(string in0, string in1, string[] in2, sbyte[] in3) {
            object[] results = Invoke("addAttachmentsToIssue", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // (bool) unboxes results[0]. A null there throws NullReferenceException instead of
            // returning false, and a value of another type throws InvalidCastException.
            return ((bool)(results[0]));
        }
        
        public void addAttachmentsToIssueAsync(string in0, string in1, string[] in2, sbyte[] in3) {
            this.addAttachmentsToIssueAsync(in0, in1, in2, in3, null);
        }
        
        public void addAttachmentsToIssueAsync(string in0, string in1, string[] in2, sbyte[] in3, object userState) {
            if ((this.addAttachmentsToIssueOperationCompleted == null)) {
                this.addAttachmentsToIssueOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddAttachmentsToIssueOperationCompleted);
            }
            // Both arrays are referenced from the argument array rather than copied, so changing
            // their contents before the request is written changes what is sent.
            this.InvokeAsync("addAttachmentsToIssue", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.addAttachmentsToIssueOperationCompleted, userState);
        }
        
        private void OnaddAttachmentsToIssueOperationCompleted(object arg) {
            if ((this.addAttachmentsToIssueCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results go to addAttachmentsToIssueCompletedEventArgs, which presents the bool
                // outcome to the handler.
                this.addAttachmentsToIssueCompletedHandlers(this, new addAttachmentsToIssueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getAttachmentsFromIssueReturn")]
        public RemoteAttachment[] getAttachmentsFromIssue(string in0, string in1) {
            object[] results = Invoke("getAttachmentsFromIssue", new object[] {
                        in0,
                        in1});
            return ((RemoteAttachment[])(results[0]));
        }
        
        public void getAttachmentsFromIssueAsync(string in0, string in1) {
            this.getAttachmentsFromIssueAsync(in0, in1, null);
        }
        
        public void getAttachmentsFromIssueAsync(string in0, string in1, object userState) {
            if ((this.getAttachmentsFromIssueOperationCompleted == null)) {
                this.getAttachmentsFromIssueOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAttachmentsFromIssueOperationCompleted);
            }
            this.InvokeAsync("getAttachmentsFromIssue", new object[] {
                        in0,
                        in1}, this.getAttachmentsFromIssueOperationCompleted, userState);
        }
        
        /// <summary>
        /// From this operation on, the completion methods check and raise delegates named without
        /// the Handlers suffix, here getAttachmentsFromIssueCompleted, so subscribers attach to
        /// that member to get the result.
        /// </summary>
        private void OngetAttachmentsFromIssueOperationCompleted(object arg) {
            if ((this.getAttachmentsFromIssueCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getAttachmentsFromIssueCompleted(this, new getAttachmentsFromIssueCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("hasPermissionToEditCommentReturn")]
        public bool hasPermissionToEditComment(string in0, RemoteComment in1) {
            object[] results = Invoke("hasPermissionToEditComment", new object[] {
                        in0,
                        in1});
            // Unboxes the reply value; a null here raises NullReferenceException rather than being
            // read as no permission.
            return ((bool)(results[0]));
        }
        
        public void hasPermissionToEditCommentAsync(string in0, RemoteComment in1) {
            this.hasPermissionToEditCommentAsync(in0, in1, null);
        }
        
        public void hasPermissionToEditCommentAsync(string in0, RemoteComment in1, object userState) {
            if ((this.hasPermissionToEditCommentOperationCompleted == null)) {
                this.hasPermissionToEditCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhasPermissionToEditCommentOperationCompleted);
            }
            this.InvokeAsync("hasPermissionToEditComment", new object[] {
                        in0,
                        in1}, this.hasPermissionToEditCommentOperationCompleted, userState);
        }
        
        private void OnhasPermissionToEditCommentOperationCompleted(object arg) {
            if ((this.hasPermissionToEditCommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises hasPermissionToEditCommentCompleted with typed arguments that carry the
                // bool result to the handler.
                this.hasPermissionToEditCommentCompleted(this, new hasPermissionToEditCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("editCommentReturn")]
        public RemoteComment editComment(string in0, RemoteComment in1) {
            object[] results = Invoke("editComment", new object[] {
                        in0,
                        in1});
            return ((RemoteComment)(results[0]));
        }
        
        public void editCommentAsync(string in0, RemoteComment in1) {
            this.editCommentAsync(in0, in1, null);
        }
        
        public void editCommentAsync(string in0, RemoteComment in1, object userState) {
            if ((this.editCommentOperationCompleted == null)) {
                this.editCommentOperationCompleted = new System.Threading.SendOrPostCallback(this.OneditCommentOperationCompleted);
            }
            // in1 is referenced, not copied, by the argument array, so it should stay unchanged
            // until the request has been written.
            this.InvokeAsync("editComment", new object[] {
                        in0,
                        in1}, this.editCommentOperationCompleted, userState);
        }
        
        private void OneditCommentOperationCompleted(object arg) {
            if ((this.editCommentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.editCommentCompleted(this, new editCommentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getFieldsForActionReturn")]
        public RemoteField[] getFieldsForAction(string in0, string in1, string in2) {
            object[] results = Invoke("getFieldsForAction", new object[] {
                        in0,
                        in1,
                        in2});
            // The cast yields null for a nil array, so callers that iterate over the fields need a
            // null check first.
            return ((RemoteField[])(results[0]));
        }
        
        public void getFieldsForActionAsync(string in0, string in1, string in2) {
            this.getFieldsForActionAsync(in0, in1, in2, null);
        }
        
        public void getFieldsForActionAsync(string in0, string in1, string in2, object userState) {
            if ((this.getFieldsForActionOperationCompleted == null)) {
                this.getFieldsForActionOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFieldsForActionOperationCompleted);
            }
            this.InvokeAsync("getFieldsForAction", new object[] {
                        in0,
                        in1,
                        in2}, this.getFieldsForActionOperationCompleted, userState);
        }
        
        private void OngetFieldsForActionOperationCompleted(object arg) {
            if ((this.getFieldsForActionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getFieldsForActionCompleted(this, new getFieldsForActionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("progressWorkflowActionReturn")]
        public RemoteIssue progressWorkflowAction(string in0, string in1, string in2, RemoteFieldValue[] in3) {
            object[] results = Invoke("progressWorkflowAction", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            return ((RemoteIssue)(results[0]));
        }
        
        public void progressWorkflowActionAsync(string in0, string in1, string in2, RemoteFieldValue[] in3) {
            this.progressWorkflowActionAsync(in0, in1, in2, in3, null);
        }
        
        public void progressWorkflowActionAsync(string in0, string in1, string in2, RemoteFieldValue[] in3, object userState) {
            if ((this.progressWorkflowActionOperationCompleted == null)) {
                this.progressWorkflowActionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnprogressWorkflowActionOperationCompleted);
            }
            // The RemoteFieldValue array is held by reference until serialization, so mutating it
            // before the request is sent alters the submitted values.
            this.InvokeAsync("progressWorkflowAction", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.progressWorkflowActionOperationCompleted, userState);
        }
        
        private void OnprogressWorkflowActionOperationCompleted(object arg) {
            if ((this.progressWorkflowActionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.progressWorkflowActionCompleted(this, new progressWorkflowActionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssueByIdReturn")]
        public RemoteIssue getIssueById(string in0, string in1) {
            object[] results = Invoke("getIssueById", new object[] {
                        in0,
                        in1});
            // Like the other reference-type results, the cast passes null through, so an issue the
            // reply does not supply reaches the caller as null rather than an exception.
            return ((RemoteIssue)(results[0]));
        }
        
        public void getIssueByIdAsync(string in0, string in1) {
            this.getIssueByIdAsync(in0, in1, null);
        }
        
        public void getIssueByIdAsync(string in0, string in1, object userState) {
            if ((this.getIssueByIdOperationCompleted == null)) {
                this.getIssueByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssueByIdOperationCompleted);
            }
            // Shares the lazily created getIssueByIdOperationCompleted callback with every earlier
            // async getIssueById call on this instance.
            this.InvokeAsync("getIssueById", new object[] {
                        in0,
                        in1}, this.getIssueByIdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Like the other completion methods, runs on the captured context and stays silent when
        /// getIssueByIdCompleted has no subscriber.
        /// </summary>
        private void OngetIssueByIdOperationCompleted(object arg) {
            if ((this.getIssueByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIssueByIdCompleted(this, new getIssueByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
