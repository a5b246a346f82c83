using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BugTrackerApi.JiraConnect {
    public partial class JiraSoapServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Invoke finds this operation by the method name passed to it. The attribute sets no
        /// request element name, so the C# method name is also the operation name sent on the wire.
        /// Renaming the method, or only its Invoke string, breaks the call. The reply must use
        /// ResponseNamespace, which differs from RequestNamespace, or it will not deserialize.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addWorklogWithNewRemainingEstimateReturn")]
        public RemoteWorklog addWorklogWithNewRemainingEstimate(string in0, string in1, RemoteWorklog in2, string in3) {
            // Arguments are positional and are serialized against this method's own parameter
            // list, so their order and CLR types must match it exactly. A SOAP fault from the
            // server is thrown here as a SoapException instead of a value being returned.
            object[] results = this.Invoke("addWorklogWithNewRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // The return value is always the first element of results, with any out parameters
            // after it. The reference cast passes a null return through.
            return ((RemoteWorklog)(results[0]));
        }
        
        /// <summary>
        /// Passes null as userState, so completions of calls started through this overload cannot
        /// be told apart by their state.
        /// </summary>
        public void addWorklogWithNewRemainingEstimateAsync(string in0, string in1, RemoteWorklog in2, string in3) {
            this.addWorklogWithNewRemainingEstimateAsync(in0, in1, in2, in3, null);
        }
        
        /// <summary>
        /// Only the synchronous method carries the SOAP attribute. InvokeAsync takes the
        /// serialization details from the method named in its first argument, so that string must
        /// stay equal to the synchronous method's name.
        /// </summary>
        public void addWorklogWithNewRemainingEstimateAsync(string in0, string in1, RemoteWorklog in2, string in3, object userState) {
            // The callback delegate is created on first use and cached in the field, so every
            // later async call of this operation reuses the same one.
            if ((this.addWorklogWithNewRemainingEstimateOperationCompleted == null)) {
                this.addWorklogWithNewRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddWorklogWithNewRemainingEstimateOperationCompleted);
            }
            // InvokeAsync returns at once and rejects a userState that is still pending, so
            // overlapping calls need distinct states. The completion callback is posted through
            // the synchronization context that is current when the call starts, so a call made on
            // a UI thread raises its event on that thread.
            this.InvokeAsync("addWorklogWithNewRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.addWorklogWithNewRemainingEstimateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each finished call, whether it succeeded, failed or was cancelled.
        /// </summary>
        private void OnaddWorklogWithNewRemainingEstimateOperationCompleted(object arg) {
            // With no subscriber, the outcome of the call is dropped without notice, including any
            // Error.
            if ((this.addWorklogWithNewRemainingEstimateCompleted != null)) {
                // This handler is registered only through InvokeAsync above, whose callback
                // argument is an InvokeCompletedEventArgs, so the cast holds.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed on because this operation returns a RemoteWorklog. Error,
                // Cancelled and UserState go through unchanged, so a failed call still reaches the
                // subscriber.
                this.addWorklogWithNewRemainingEstimateCompleted(this, new addWorklogWithNewRemainingEstimateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same contract shape as addWorklogWithNewRemainingEstimate but without the fourth
        /// argument, so the request carries only in0, in1 and in2.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addWorklogAndAutoAdjustRemainingEstimateReturn")]
        public RemoteWorklog addWorklogAndAutoAdjustRemainingEstimate(string in0, string in1, RemoteWorklog in2) {
            object[] results = this.Invoke("addWorklogAndAutoAdjustRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2});
            return ((RemoteWorklog)(results[0]));
        }
        
        public void addWorklogAndAutoAdjustRemainingEstimateAsync(string in0, string in1, RemoteWorklog in2) {
            this.addWorklogAndAutoAdjustRemainingEstimateAsync(in0, in1, in2, null);
        }
        
        /// <summary>
        /// Same userState rule as the other async overloads: a state that is still pending is
        /// rejected.
        /// </summary>
        public void addWorklogAndAutoAdjustRemainingEstimateAsync(string in0, string in1, RemoteWorklog in2, object userState) {
            if ((this.addWorklogAndAutoAdjustRemainingEstimateOperationCompleted == null)) {
                this.addWorklogAndAutoAdjustRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddWorklogAndAutoAdjustRemainingEstimateOperationCompleted);
            }
            this.InvokeAsync("addWorklogAndAutoAdjustRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2}, this.addWorklogAndAutoAdjustRemainingEstimateOperationCompleted, userState);
        }
        
        private void OnaddWorklogAndAutoAdjustRemainingEstimateOperationCompleted(object arg) {
            if ((this.addWorklogAndAutoAdjustRemainingEstimateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addWorklogAndAutoAdjustRemainingEstimateCompleted(this, new addWorklogAndAutoAdjustRemainingEstimateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same signature as addWorklogAndAutoAdjustRemainingEstimate. Only the method name, sent
        /// as the operation name, distinguishes the two requests, so they must not be swapped.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("addWorklogAndRetainRemainingEstimateReturn")]
        public RemoteWorklog addWorklogAndRetainRemainingEstimate(string in0, string in1, RemoteWorklog in2) {
            object[] results = this.Invoke("addWorklogAndRetainRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2});
            return ((RemoteWorklog)(results[0]));
        }
        
        public void addWorklogAndRetainRemainingEstimateAsync(string in0, string in1, RemoteWorklog in2) {
            this.addWorklogAndRetainRemainingEstimateAsync(in0, in1, in2, null);
        }
        
        public void addWorklogAndRetainRemainingEstimateAsync(string in0, string in1, RemoteWorklog in2, object userState) {
            if ((this.addWorklogAndRetainRemainingEstimateOperationCompleted == null)) {
                this.addWorklogAndRetainRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddWorklogAndRetainRemainingEstimateOperationCompleted);
            }
            this.InvokeAsync("addWorklogAndRetainRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2}, this.addWorklogAndRetainRemainingEstimateOperationCompleted, userState);
        }
        
        private void OnaddWorklogAndRetainRemainingEstimateOperationCompleted(object arg) {
            if ((this.addWorklogAndRetainRemainingEstimateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addWorklogAndRetainRemainingEstimateCompleted(this, new addWorklogAndRetainRemainingEstimateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// No return attribute, because the operation returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void deleteWorklogWithNewRemainingEstimate(string in0, string in1, string in2) {
            // Nothing from the response is read. Success shows only as the absence of an
            // exception, and a fault still throws SoapException.
            this.Invoke("deleteWorklogWithNewRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        public void deleteWorklogWithNewRemainingEstimateAsync(string in0, string in1, string in2) {
            this.deleteWorklogWithNewRemainingEstimateAsync(in0, in1, in2, null);
        }
        
        public void deleteWorklogWithNewRemainingEstimateAsync(string in0, string in1, string in2, object userState) {
            if ((this.deleteWorklogWithNewRemainingEstimateOperationCompleted == null)) {
                this.deleteWorklogWithNewRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteWorklogWithNewRemainingEstimateOperationCompleted);
            }
            this.InvokeAsync("deleteWorklogWithNewRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2}, this.deleteWorklogWithNewRemainingEstimateOperationCompleted, userState);
        }
        
        private void OndeleteWorklogWithNewRemainingEstimateOperationCompleted(object arg) {
            // For operations without a return value, the subscriber is still the only place where
            // a failed async call is reported.
            if ((this.deleteWorklogWithNewRemainingEstimateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs: with no return value, Results is not forwarded,
                // and a failure shows only through Error.
                this.deleteWorklogWithNewRemainingEstimateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes two arguments, one fewer than deleteWorklogWithNewRemainingEstimate, which sends
        /// an extra in2.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void deleteWorklogAndAutoAdjustRemainingEstimate(string in0, string in1) {
            this.Invoke("deleteWorklogAndAutoAdjustRemainingEstimate", new object[] {
                        in0,
                        in1});
        }
        
        public void deleteWorklogAndAutoAdjustRemainingEstimateAsync(string in0, string in1) {
            this.deleteWorklogAndAutoAdjustRemainingEstimateAsync(in0, in1, null);
        }
        
        public void deleteWorklogAndAutoAdjustRemainingEstimateAsync(string in0, string in1, object userState) {
            if ((this.deleteWorklogAndAutoAdjustRemainingEstimateOperationCompleted == null)) {
                this.deleteWorklogAndAutoAdjustRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteWorklogAndAutoAdjustRemainingEstimateOperationCompleted);
            }
            this.InvokeAsync("deleteWorklogAndAutoAdjustRemainingEstimate", new object[] {
                        in0,
                        in1}, this.deleteWorklogAndAutoAdjustRemainingEstimateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called once per finished call of deleteWorklogAndAutoAdjustRemainingEstimate, including
        /// cancelled ones.
        /// </summary>
        private void OndeleteWorklogAndAutoAdjustRemainingEstimateOperationCompleted(object arg) {
            if ((this.deleteWorklogAndAutoAdjustRemainingEstimateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteWorklogAndAutoAdjustRemainingEstimateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same signature as deleteWorklogAndAutoAdjustRemainingEstimate. Only the operation name
        /// tells the two apart on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void deleteWorklogAndRetainRemainingEstimate(string in0, string in1) {
            this.Invoke("deleteWorklogAndRetainRemainingEstimate", new object[] {
                        in0,
                        in1});
        }
        
        public void deleteWorklogAndRetainRemainingEstimateAsync(string in0, string in1) {
            this.deleteWorklogAndRetainRemainingEstimateAsync(in0, in1, null);
        }
        
        public void deleteWorklogAndRetainRemainingEstimateAsync(string in0, string in1, object userState) {
            if ((this.deleteWorklogAndRetainRemainingEstimateOperationCompleted == null)) {
                this.deleteWorklogAndRetainRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteWorklogAndRetainRemainingEstimateOperationCompleted);
            }
            this.InvokeAsync("deleteWorklogAndRetainRemainingEstimate", new object[] {
                        in0,
                        in1}, this.deleteWorklogAndRetainRemainingEstimateOperationCompleted, userState);
        }
        
        private void OndeleteWorklogAndRetainRemainingEstimateOperationCompleted(object arg) {
            if ((this.deleteWorklogAndRetainRemainingEstimateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteWorklogAndRetainRemainingEstimateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void updateWorklogWithNewRemainingEstimate(string in0, RemoteWorklog in1, string in2) {
            // The RemoteWorklog is the second argument here, not the third as in the add
            // operations. Calls adapted from those must reorder their arguments.
            this.Invoke("updateWorklogWithNewRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2});
        }
        
        public void updateWorklogWithNewRemainingEstimateAsync(string in0, RemoteWorklog in1, string in2) {
            this.updateWorklogWithNewRemainingEstimateAsync(in0, in1, in2, null);
        }
        
        public void updateWorklogWithNewRemainingEstimateAsync(string in0, RemoteWorklog in1, string in2, object userState) {
            if ((this.updateWorklogWithNewRemainingEstimateOperationCompleted == null)) {
                this.updateWorklogWithNewRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateWorklogWithNewRemainingEstimateOperationCompleted);
            }
            this.InvokeAsync("updateWorklogWithNewRemainingEstimate", new object[] {
                        in0,
                        in1,
                        in2}, this.updateWorklogWithNewRemainingEstimateOperationCompleted, userState);
        }
        
        private void OnupdateWorklogWithNewRemainingEstimateOperationCompleted(object arg) {
            if ((this.updateWorklogWithNewRemainingEstimateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateWorklogWithNewRemainingEstimateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two arguments only. Unlike updateWorklogWithNewRemainingEstimate, no trailing string is
        /// sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void updateWorklogAndAutoAdjustRemainingEstimate(string in0, RemoteWorklog in1) {
            this.Invoke("updateWorklogAndAutoAdjustRemainingEstimate", new object[] {
                        in0,
                        in1});
        }
        
        public void updateWorklogAndAutoAdjustRemainingEstimateAsync(string in0, RemoteWorklog in1) {
            this.updateWorklogAndAutoAdjustRemainingEstimateAsync(in0, in1, null);
        }
        
        /// <summary>
        /// As with every async overload here, the method returns before the reply arrives, and the
        /// outcome is available only through the completed event.
        /// </summary>
        public void updateWorklogAndAutoAdjustRemainingEstimateAsync(string in0, RemoteWorklog in1, object userState) {
            if ((this.updateWorklogAndAutoAdjustRemainingEstimateOperationCompleted == null)) {
                this.updateWorklogAndAutoAdjustRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateWorklogAndAutoAdjustRemainingEstimateOperationCompleted);
            }
            this.InvokeAsync("updateWorklogAndAutoAdjustRemainingEstimate", new object[] {
                        in0,
                        in1}, this.updateWorklogAndAutoAdjustRemainingEstimateOperationCompleted, userState);
        }
        
        private void OnupdateWorklogAndAutoAdjustRemainingEstimateOperationCompleted(object arg) {
            if ((this.updateWorklogAndAutoAdjustRemainingEstimateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateWorklogAndAutoAdjustRemainingEstimateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same signature as updateWorklogAndAutoAdjustRemainingEstimate. Only the operation name
        /// differs, so the two must not be swapped.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        public void updateWorklogAndRetainRemainingEstimate(string in0, RemoteWorklog in1) {
            this.Invoke("updateWorklogAndRetainRemainingEstimate", new object[] {
                        in0,
                        in1});
        }
        
        public void updateWorklogAndRetainRemainingEstimateAsync(string in0, RemoteWorklog in1) {
            this.updateWorklogAndRetainRemainingEstimateAsync(in0, in1, null);
        }
        
        public void updateWorklogAndRetainRemainingEstimateAsync(string in0, RemoteWorklog in1, object userState) {
            if ((this.updateWorklogAndRetainRemainingEstimateOperationCompleted == null)) {
                this.updateWorklogAndRetainRemainingEstimateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateWorklogAndRetainRemainingEstimateOperationCompleted);
            }
            this.InvokeAsync("updateWorklogAndRetainRemainingEstimate", new object[] {
                        in0,
                        in1}, this.updateWorklogAndRetainRemainingEstimateOperationCompleted, userState);
        }
        
        private void OnupdateWorklogAndRetainRemainingEstimateOperationCompleted(object arg) {
            if ((this.updateWorklogAndRetainRemainingEstimateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateWorklogAndRetainRemainingEstimateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getWorklogsReturn")]
        public RemoteWorklog[] getWorklogs(string in0, string in1) {
            object[] results = this.Invoke("getWorklogs", new object[] {
                        in0,
                        in1});
            // A reference cast passes null through, so callers should handle a null result as well
            // as an empty array.
            return ((RemoteWorklog[])(results[0]));
        }
        
        public void getWorklogsAsync(string in0, string in1) {
            this.getWorklogsAsync(in0, in1, null);
        }
        
        public void getWorklogsAsync(string in0, string in1, object userState) {
            if ((this.getWorklogsOperationCompleted == null)) {
                this.getWorklogsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetWorklogsOperationCompleted);
            }
            this.InvokeAsync("getWorklogs", new object[] {
                        in0,
                        in1}, this.getWorklogsOperationCompleted, userState);
        }
        
        private void OngetWorklogsOperationCompleted(object arg) {
            if ((this.getWorklogsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Results so the array reaches the subscriber. As in the synchronous
                // call, that array may be null.
                this.getWorklogsCompleted(this, new getWorklogsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a value type, so unlike the array and object operations, a missing return cannot
        /// surface as null.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("hasPermissionToCreateWorklogReturn")]
        public bool hasPermissionToCreateWorklog(string in0, string in1) {
            object[] results = this.Invoke("hasPermissionToCreateWorklog", new object[] {
                        in0,
                        in1});
            // results[0] must hold a boxed bool. Unboxing throws NullReferenceException if it is
            // null and InvalidCastException if it holds another type, so a bad reply never reads
            // as false.
            return ((bool)(results[0]));
        }
        
        public void hasPermissionToCreateWorklogAsync(string in0, string in1) {
            this.hasPermissionToCreateWorklogAsync(in0, in1, null);
        }
        
        public void hasPermissionToCreateWorklogAsync(string in0, string in1, object userState) {
            if ((this.hasPermissionToCreateWorklogOperationCompleted == null)) {
                this.hasPermissionToCreateWorklogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhasPermissionToCreateWorklogOperationCompleted);
            }
            this.InvokeAsync("hasPermissionToCreateWorklog", new object[] {
                        in0,
                        in1}, this.hasPermissionToCreateWorklogOperationCompleted, userState);
        }
        
        private void OnhasPermissionToCreateWorklogOperationCompleted(object arg) {
            if ((this.hasPermissionToCreateWorklogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hasPermissionToCreateWorklogCompleted(this, new hasPermissionToCreateWorklogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("hasPermissionToDeleteWorklogReturn")]
        public bool hasPermissionToDeleteWorklog(string in0, string in1) {
            object[] results = this.Invoke("hasPermissionToDeleteWorklog", new object[] {
                        in0,
                        in1});
            // Same unboxing rule as hasPermissionToCreateWorklog: a null or non-bool results[0]
            // throws instead of yielding false.
            return ((bool)(results[0]));
        }
        
        public void hasPermissionToDeleteWorklogAsync(string in0, string in1) {
            this.hasPermissionToDeleteWorklogAsync(in0, in1, null);
        }
        
        public void hasPermissionToDeleteWorklogAsync(string in0, string in1, object userState) {
            if ((this.hasPermissionToDeleteWorklogOperationCompleted == null)) {
                this.hasPermissionToDeleteWorklogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhasPermissionToDeleteWorklogOperationCompleted);
            }
            this.InvokeAsync("hasPermissionToDeleteWorklog", new object[] {
                        in0,
                        in1}, this.hasPermissionToDeleteWorklogOperationCompleted, userState);
        }
        
        private void OnhasPermissionToDeleteWorklogOperationCompleted(object arg) {
            if ((this.hasPermissionToDeleteWorklogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hasPermissionToDeleteWorklogCompleted(this, new hasPermissionToDeleteWorklogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("hasPermissionToUpdateWorklogReturn")]
        public bool hasPermissionToUpdateWorklog(string in0, string in1) {
            object[] results = this.Invoke("hasPermissionToUpdateWorklog", new object[] {
                        in0,
                        in1});
            // Throws rather than returning false when results[0] is not a boxed bool.
            return ((bool)(results[0]));
        }
        
        public void hasPermissionToUpdateWorklogAsync(string in0, string in1) {
            this.hasPermissionToUpdateWorklogAsync(in0, in1, null);
        }
        
        public void hasPermissionToUpdateWorklogAsync(string in0, string in1, object userState) {
            if ((this.hasPermissionToUpdateWorklogOperationCompleted == null)) {
                this.hasPermissionToUpdateWorklogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnhasPermissionToUpdateWorklogOperationCompleted);
            }
            this.InvokeAsync("hasPermissionToUpdateWorklog", new object[] {
                        in0,
                        in1}, this.hasPermissionToUpdateWorklogOperationCompleted, userState);
        }
        
        private void OnhasPermissionToUpdateWorklogOperationCompleted(object arg) {
            if ((this.hasPermissionToUpdateWorklogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hasPermissionToUpdateWorklogCompleted(this, new hasPermissionToUpdateWorklogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getResolutionDateByKeyReturn")]
        public System.DateTime getResolutionDateByKey(string in0, string in1) {
            object[] results = this.Invoke("getResolutionDateByKey", new object[] {
                        in0,
                        in1});
            // results[0] must be a boxed DateTime. A null or another type makes the unboxing cast
            // throw, so a missing date cannot come back as null.
            return ((System.DateTime)(results[0]));
        }
        
        public void getResolutionDateByKeyAsync(string in0, string in1) {
            this.getResolutionDateByKeyAsync(in0, in1, null);
        }
        
        public void getResolutionDateByKeyAsync(string in0, string in1, object userState) {
            if ((this.getResolutionDateByKeyOperationCompleted == null)) {
                this.getResolutionDateByKeyOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetResolutionDateByKeyOperationCompleted);
            }
            this.InvokeAsync("getResolutionDateByKey", new object[] {
                        in0,
                        in1}, this.getResolutionDateByKeyOperationCompleted, userState);
        }
        
        private void OngetResolutionDateByKeyOperationCompleted(object arg) {
            if ((this.getResolutionDateByKeyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getResolutionDateByKeyCompleted(this, new getResolutionDateByKeyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getResolutionDateByIdReturn")]
        public System.DateTime getResolutionDateById(string in0, long in1) {
            // in1 is a long and is sent as a 64-bit integer. Narrowing it to int would change the
            // type written into the request.
            object[] results = this.Invoke("getResolutionDateById", new object[] {
                        in0,
                        in1});
            // Same unboxing rule as getResolutionDateByKey: anything but a boxed DateTime throws.
            return ((System.DateTime)(results[0]));
        }
        
        public void getResolutionDateByIdAsync(string in0, long in1) {
            this.getResolutionDateByIdAsync(in0, in1, null);
        }
        
        public void getResolutionDateByIdAsync(string in0, long in1, object userState) {
            if ((this.getResolutionDateByIdOperationCompleted == null)) {
                this.getResolutionDateByIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetResolutionDateByIdOperationCompleted);
            }
            this.InvokeAsync("getResolutionDateById", new object[] {
                        in0,
                        in1}, this.getResolutionDateByIdOperationCompleted, userState);
        }
        
        private void OngetResolutionDateByIdOperationCompleted(object arg) {
            if ((this.getResolutionDateByIdCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getResolutionDateByIdCompleted(this, new getResolutionDateByIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssueCountForFilterReturn")]
        public long getIssueCountForFilter(string in0, string in1) {
            object[] results = this.Invoke("getIssueCountForFilter", new object[] {
                        in0,
                        in1});
            // The boxed value must be a long exactly. A boxed int would not unbox to long, and the
            // cast would throw InvalidCastException.
            return ((long)(results[0]));
        }
        
        public void getIssueCountForFilterAsync(string in0, string in1) {
            this.getIssueCountForFilterAsync(in0, in1, null);
        }
        
        public void getIssueCountForFilterAsync(string in0, string in1, object userState) {
            if ((this.getIssueCountForFilterOperationCompleted == null)) {
                this.getIssueCountForFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssueCountForFilterOperationCompleted);
            }
            this.InvokeAsync("getIssueCountForFilter", new object[] {
                        in0,
                        in1}, this.getIssueCountForFilterOperationCompleted, userState);
        }
        
        private void OngetIssueCountForFilterOperationCompleted(object arg) {
            if ((this.getIssueCountForFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIssueCountForFilterCompleted(this, new getIssueCountForFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssuesFromTextSearchReturn")]
        public RemoteIssue[] getIssuesFromTextSearch(string in0, string in1) {
            object[] results = this.Invoke("getIssuesFromTextSearch", new object[] {
                        in0,
                        in1});
            // The cast passes null through, so callers should handle null as well as an empty
            // array.
            return ((RemoteIssue[])(results[0]));
        }
        
        public void getIssuesFromTextSearchAsync(string in0, string in1) {
            this.getIssuesFromTextSearchAsync(in0, in1, null);
        }
        
        public void getIssuesFromTextSearchAsync(string in0, string in1, object userState) {
            if ((this.getIssuesFromTextSearchOperationCompleted == null)) {
                this.getIssuesFromTextSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssuesFromTextSearchOperationCompleted);
            }
            this.InvokeAsync("getIssuesFromTextSearch", new object[] {
                        in0,
                        in1}, this.getIssuesFromTextSearchOperationCompleted, userState);
        }
        
        private void OngetIssuesFromTextSearchOperationCompleted(object arg) {
            if ((this.getIssuesFromTextSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIssuesFromTextSearchCompleted(this, new getIssuesFromTextSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssuesFromTextSearchWithProjectReturn")]
        public RemoteIssue[] getIssuesFromTextSearchWithProject(string in0, string[] in1, string in2, int in3) {
            // in1 is sent as a SOAP-encoded string array. Null and an empty array serialize
            // differently, so the choice between them reaches the server.
            object[] results = this.Invoke("getIssuesFromTextSearchWithProject", new object[] {
                        in0,
                        in1,
                        in2,
                        in3});
            // Same null pass-through as the other array results.
            return ((RemoteIssue[])(results[0]));
        }
        
        /// <summary>
        /// Argument order here is in0, in1, in2, in3, with in1 the array. The null-state overload
        /// keeps that order.
        /// </summary>
        public void getIssuesFromTextSearchWithProjectAsync(string in0, string[] in1, string in2, int in3) {
            this.getIssuesFromTextSearchWithProjectAsync(in0, in1, in2, in3, null);
        }
        
        public void getIssuesFromTextSearchWithProjectAsync(string in0, string[] in1, string in2, int in3, object userState) {
            if ((this.getIssuesFromTextSearchWithProjectOperationCompleted == null)) {
                this.getIssuesFromTextSearchWithProjectOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssuesFromTextSearchWithProjectOperationCompleted);
            }
            this.InvokeAsync("getIssuesFromTextSearchWithProject", new object[] {
                        in0,
                        in1,
                        in2,
                        in3}, this.getIssuesFromTextSearchWithProjectOperationCompleted, userState);
        }
        
        private void OngetIssuesFromTextSearchWithProjectOperationCompleted(object arg) {
            if ((this.getIssuesFromTextSearchWithProjectCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIssuesFromTextSearchWithProjectCompleted(this, new getIssuesFromTextSearchWithProjectCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://soap.rpc.jira.atlassian.com", ResponseNamespace="http://jira.atlassian.com/rpc/soap/jirasoapservice-v2")]
        [return: System.Xml.Serialization.SoapElementAttribute("getIssuesFromJqlSearchReturn")]
        public RemoteIssue[] getIssuesFromJqlSearch(string in0, string in1, int in2) {
            // in2 is boxed as an int and sent as a 32-bit integer. Changing its type changes the
            // request.
            object[] results = this.Invoke("getIssuesFromJqlSearch", new object[] {
                        in0,
                        in1,
                        in2});
            // Null passes through this cast as well, so an empty search and a null reply must both
            // be handled.
            return ((RemoteIssue[])(results[0]));
        }
        
        public void getIssuesFromJqlSearchAsync(string in0, string in1, int in2) {
            this.getIssuesFromJqlSearchAsync(in0, in1, in2, null);
        }
        
        public void getIssuesFromJqlSearchAsync(string in0, string in1, int in2, object userState) {
            if ((this.getIssuesFromJqlSearchOperationCompleted == null)) {
                this.getIssuesFromJqlSearchOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetIssuesFromJqlSearchOperationCompleted);
            }
            this.InvokeAsync("getIssuesFromJqlSearch", new object[] {
                        in0,
                        in1,
                        in2}, this.getIssuesFromJqlSearchOperationCompleted, userState);
        }
        
        private void OngetIssuesFromJqlSearchOperationCompleted(object arg) {
            if ((this.getIssuesFromJqlSearchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getIssuesFromJqlSearchCompleted(this, new getIssuesFromJqlSearchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
