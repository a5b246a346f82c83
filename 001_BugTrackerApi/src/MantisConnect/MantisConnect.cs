// Client proxy of the tracker's SOAP service, in the form the web reference generator writes; it holds
// the operations and data classes the MantisBT files use.
#pragma warning disable 1591

namespace BugTrackerApi.Web_References.MantisConnect {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="MantisConnectBinding", Namespace="http://futureware.biz/mantisconnect")]
    public partial class MantisConnect : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback mc_project_get_usersOperationCompleted;
        
        private System.Threading.SendOrPostCallback mc_project_get_custom_fieldsOperationCompleted;
        
        private System.Threading.SendOrPostCallback mc_issue_attachment_getOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public MantisConnect() {
            this.Url = "http://mantis.example/api/soap/mantisconnect.php";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event mc_project_get_usersCompletedEventHandler mc_project_get_usersCompleted;
        
        /// <remarks/>
        public event mc_project_get_custom_fieldsCompletedEventHandler mc_project_get_custom_fieldsCompleted;
        
        /// <remarks/>
        public event mc_issue_attachment_getCompletedEventHandler mc_issue_attachment_getCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://www.mantisbt.org/bugs/api/soap/mantisconnect.php/mc_project_get_users", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public AccountData[] mc_project_get_users(string username, string password, string project_id, string access) {
            object[] results = this.Invoke("mc_project_get_users", new object[] {
                        username,
                        password,
                        project_id,
                        access});
            return ((AccountData[])(results[0]));
        }
        
        /// <remarks/>
        public void mc_project_get_usersAsync(string username, string password, string project_id, string access) {
            this.mc_project_get_usersAsync(username, password, project_id, access, null);
        }
        
        /// <remarks/>
        public void mc_project_get_usersAsync(string username, string password, string project_id, string access, object userState) {
            if ((this.mc_project_get_usersOperationCompleted == null)) {
                this.mc_project_get_usersOperationCompleted = new System.Threading.SendOrPostCallback(this.Onmc_project_get_usersOperationCompleted);
            }
            this.InvokeAsync("mc_project_get_users", new object[] {
                        username,
                        password,
                        project_id,
                        access}, this.mc_project_get_usersOperationCompleted, userState);
        }
        
        private void Onmc_project_get_usersOperationCompleted(object arg) {
            if ((this.mc_project_get_usersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mc_project_get_usersCompleted(this, new mc_project_get_usersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://www.mantisbt.org/bugs/api/soap/mantisconnect.php/mc_project_get_custom_fields", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public CustomFieldDefinitionData[] mc_project_get_custom_fields(string username, string password, string project_id) {
            object[] results = this.Invoke("mc_project_get_custom_fields", new object[] {
                        username,
                        password,
                        project_id});
            return ((CustomFieldDefinitionData[])(results[0]));
        }
        
        /// <remarks/>
        public void mc_project_get_custom_fieldsAsync(string username, string password, string project_id) {
            this.mc_project_get_custom_fieldsAsync(username, password, project_id, null);
        }
        
        /// <remarks/>
        public void mc_project_get_custom_fieldsAsync(string username, string password, string project_id, object userState) {
            if ((this.mc_project_get_custom_fieldsOperationCompleted == null)) {
                this.mc_project_get_custom_fieldsOperationCompleted = new System.Threading.SendOrPostCallback(this.Onmc_project_get_custom_fieldsOperationCompleted);
            }
            this.InvokeAsync("mc_project_get_custom_fields", new object[] {
                        username,
                        password,
                        project_id}, this.mc_project_get_custom_fieldsOperationCompleted, userState);
        }
        
        private void Onmc_project_get_custom_fieldsOperationCompleted(object arg) {
            if ((this.mc_project_get_custom_fieldsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mc_project_get_custom_fieldsCompleted(this, new mc_project_get_custom_fieldsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://www.mantisbt.org/bugs/api/soap/mantisconnect.php/mc_issue_attachment_get", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public byte[] mc_issue_attachment_get(string username, string password, string issue_attachment_id) {
            object[] results = this.Invoke("mc_issue_attachment_get", new object[] {
                        username,
                        password,
                        issue_attachment_id});
            return ((byte[])(results[0]));
        }
        
        /// <remarks/>
        public void mc_issue_attachment_getAsync(string username, string password, string issue_attachment_id) {
            this.mc_issue_attachment_getAsync(username, password, issue_attachment_id, null);
        }
        
        /// <remarks/>
        public void mc_issue_attachment_getAsync(string username, string password, string issue_attachment_id, object userState) {
            if ((this.mc_issue_attachment_getOperationCompleted == null)) {
                this.mc_issue_attachment_getOperationCompleted = new System.Threading.SendOrPostCallback(this.Onmc_issue_attachment_getOperationCompleted);
            }
            this.InvokeAsync("mc_issue_attachment_get", new object[] {
                        username,
                        password,
                        issue_attachment_id}, this.mc_issue_attachment_getOperationCompleted, userState);
        }
        
        private void Onmc_issue_attachment_getOperationCompleted(object arg) {
            if ((this.mc_issue_attachment_getCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mc_issue_attachment_getCompleted(this, new mc_issue_attachment_getCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://futureware.biz/mantisconnect")]
    public partial class AccountData {
        
        private string idField;
        
        private string nameField;
        
        private string real_nameField;
        
        private string emailField;
        
        /// <remarks/>
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public string real_name {
            get {
                return this.real_nameField;
            }
            set {
                this.real_nameField = value;
            }
        }
        
        /// <remarks/>
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://futureware.biz/mantisconnect")]
    public partial class ObjectRef {
        
        private string idField;
        
        private string nameField;
        
        /// <remarks/>
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://futureware.biz/mantisconnect")]
    public partial class AttachmentData {
        
        private string idField;
        
        private string filenameField;
        
        private string download_urlField;
        
        /// <remarks/>
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string filename {
            get {
                return this.filenameField;
            }
            set {
                this.filenameField = value;
            }
        }
        
        /// <remarks/>
        public string download_url {
            get {
                return this.download_urlField;
            }
            set {
                this.download_urlField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://futureware.biz/mantisconnect")]
    public partial class CustomFieldDefinitionData {
        
        private ObjectRef fieldField;
        
        /// <remarks/>
        public ObjectRef field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://futureware.biz/mantisconnect")]
    public partial class CustomFieldValueForIssueData {
        
        private ObjectRef fieldField;
        
        private string valueField;
        
        /// <remarks/>
        public ObjectRef field {
            get {
                return this.fieldField;
            }
            set {
                this.fieldField = value;
            }
        }
        
        /// <remarks/>
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://futureware.biz/mantisconnect")]
    public partial class IssueNoteData {
        
        private AccountData reporterField;
        
        private ObjectRef view_stateField;
        
        /// <remarks/>
        public AccountData reporter {
            get {
                return this.reporterField;
            }
            set {
                this.reporterField = value;
            }
        }
        
        /// <remarks/>
        public ObjectRef view_state {
            get {
                return this.view_stateField;
            }
            set {
                this.view_stateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://futureware.biz/mantisconnect")]
    public partial class IssueData {
        
        private string idField;
        
        private ObjectRef view_stateField;
        
        private ObjectRef projectField;
        
        private string categoryField;
        
        private ObjectRef priorityField;
        
        private ObjectRef severityField;
        
        private ObjectRef statusField;
        
        private AccountData reporterField;
        
        private string summaryField;
        
        private string versionField;
        
        private string buildField;
        
        private string platformField;
        
        private string osField;
        
        private string os_buildField;
        
        private ObjectRef reproducibilityField;
        
        private string sponsorship_totalField;
        
        private AccountData handlerField;
        
        private ObjectRef projectionField;
        
        private ObjectRef etaField;
        
        private ObjectRef resolutionField;
        
        private string fixed_in_versionField;
        
        private string descriptionField;
        
        private string steps_to_reproduceField;
        
        private string additional_informationField;
        
        private AttachmentData[] attachmentsField;
        
        private CustomFieldValueForIssueData[] custom_fieldsField;
        
        /// <remarks/>
        public string id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public ObjectRef view_state {
            get {
                return this.view_stateField;
            }
            set {
                this.view_stateField = value;
            }
        }
        
        /// <remarks/>
        public ObjectRef project {
            get {
                return this.projectField;
            }
            set {
                this.projectField = value;
            }
        }
        
        /// <remarks/>
        public string category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
            }
        }
        
        /// <remarks/>
        public ObjectRef priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
            }
        }
        
        /// <remarks/>
        public ObjectRef severity {
            get {
                return this.severityField;
            }
            set {
                this.severityField = value;
            }
        }
        
        /// <remarks/>
        public ObjectRef status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public AccountData reporter {
            get {
                return this.reporterField;
            }
            set {
                this.reporterField = value;
            }
        }
        
        /// <remarks/>
        public string summary {
            get {
                return this.summaryField;
            }
            set {
                this.summaryField = value;
            }
        }
        
        /// <remarks/>
        public string version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        public string build {
            get {
                return this.buildField;
            }
            set {
                this.buildField = value;
            }
        }
        
        /// <remarks/>
        public string platform {
            get {
                return this.platformField;
            }
            set {
                this.platformField = value;
            }
        }
        
        /// <remarks/>
        public string os {
            get {
                return this.osField;
            }
            set {
                this.osField = value;
            }
        }
        
        /// <remarks/>
        public string os_build {
            get {
                return this.os_buildField;
            }
            set {
                this.os_buildField = value;
            }
        }
        
        /// <remarks/>
        public ObjectRef reproducibility {
            get {
                return this.reproducibilityField;
            }
            set {
                this.reproducibilityField = value;
            }
        }
        
        /// <remarks/>
        public string sponsorship_total {
            get {
                return this.sponsorship_totalField;
            }
            set {
                this.sponsorship_totalField = value;
            }
        }
        
        /// <remarks/>
        public AccountData handler {
            get {
                return this.handlerField;
            }
            set {
                this.handlerField = value;
            }
        }
        
        /// <remarks/>
        public ObjectRef projection {
            get {
                return this.projectionField;
            }
            set {
                this.projectionField = value;
            }
        }
        
        /// <remarks/>
        public ObjectRef eta {
            get {
                return this.etaField;
            }
            set {
                this.etaField = value;
            }
        }
        
        /// <remarks/>
        public ObjectRef resolution {
            get {
                return this.resolutionField;
            }
            set {
                this.resolutionField = value;
            }
        }
        
        /// <remarks/>
        public string fixed_in_version {
            get {
                return this.fixed_in_versionField;
            }
            set {
                this.fixed_in_versionField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public string steps_to_reproduce {
            get {
                return this.steps_to_reproduceField;
            }
            set {
                this.steps_to_reproduceField = value;
            }
        }
        
        /// <remarks/>
        public string additional_information {
            get {
                return this.additional_informationField;
            }
            set {
                this.additional_informationField = value;
            }
        }
        
        /// <remarks/>
        public AttachmentData[] attachments {
            get {
                return this.attachmentsField;
            }
            set {
                this.attachmentsField = value;
            }
        }
        
        /// <remarks/>
        public CustomFieldValueForIssueData[] custom_fields {
            get {
                return this.custom_fieldsField;
            }
            set {
                this.custom_fieldsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void mc_project_get_usersCompletedEventHandler(object sender, mc_project_get_usersCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mc_project_get_usersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal mc_project_get_usersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public AccountData[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((AccountData[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void mc_project_get_custom_fieldsCompletedEventHandler(object sender, mc_project_get_custom_fieldsCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mc_project_get_custom_fieldsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal mc_project_get_custom_fieldsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public CustomFieldDefinitionData[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((CustomFieldDefinitionData[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    public delegate void mc_issue_attachment_getCompletedEventHandler(object sender, mc_issue_attachment_getCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class mc_issue_attachment_getCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal mc_issue_attachment_getCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public byte[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((byte[])(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
