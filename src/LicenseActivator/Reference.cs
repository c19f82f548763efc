namespace uTube_Grab_Manager.LicenseActivator {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LicenseActivatorSoap", Namespace="http://tempuri.org/")]
    public partial class LicenseActivator : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback ActivateProduct2OperationCompleted;
        
        private System.Threading.SendOrPostCallback ActivateProductOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public LicenseActivator() {
            this.Url = global::uTube_Grab_Manager.Properties.Settings.Default.uTube_Grab_Manager_LicenseActivator_LicenseActivator;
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
        public event ActivateProduct2CompletedEventHandler ActivateProduct2Completed;
        
        /// <remarks/>
        public event ActivateProductCompletedEventHandler ActivateProductCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ActivateProduct2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public uTube_Grab_Manager.WorkingClasses.Activator.ActivationStatus ActivateProduct2(string _gUID, string _pCID, string _email, string _projectName) {
            object[] results = this.Invoke("ActivateProduct2", new object[] {
                        _gUID,
                        _pCID,
                        _email,
                        _projectName});
            return ((uTube_Grab_Manager.WorkingClasses.Activator.ActivationStatus)(results[0]));
        }
        /// <remarks/>
        public void ActivateProduct2Async(string _gUID, string _pCID, string _email, string _projectName) {
            this.ActivateProduct2Async(_gUID, _pCID, _email, _projectName, null);
        }
        
        /// <remarks/>
        public void ActivateProduct2Async(string _gUID, string _pCID, string _email, string _projectName, object userState) {
            if ((this.ActivateProduct2OperationCompleted == null)) {
                this.ActivateProduct2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnActivateProduct2OperationCompleted);
            }
            this.InvokeAsync("ActivateProduct2", new object[] {
                        _gUID,
                        _pCID,
                        _email,
                        _projectName}, this.ActivateProduct2OperationCompleted, userState);
        }
        
        private void OnActivateProduct2OperationCompleted(object arg) {
            if ((this.ActivateProduct2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ActivateProduct2Completed(this, new ActivateProduct2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ActivateProduct", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public uTube_Grab_Manager.WorkingClasses.Activator.ActivationStatus ActivateProduct(string _gUID, string _pCID, string _email) {
            object[] results = this.Invoke("ActivateProduct", new object[] {
                        _gUID,
                        _pCID,
                        _email});
            return ((uTube_Grab_Manager.WorkingClasses.Activator.ActivationStatus)(results[0]));
        }
        
        /// <remarks/>
        public void ActivateProductAsync(string _gUID, string _pCID, string _email) {
            this.ActivateProductAsync(_gUID, _pCID, _email, null);
        }
        
        /// <remarks/>
        public void ActivateProductAsync(string _gUID, string _pCID, string _email, object userState) {
            if ((this.ActivateProductOperationCompleted == null)) {
                this.ActivateProductOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActivateProductOperationCompleted);
            }
            this.InvokeAsync("ActivateProduct", new object[] {
                        _gUID,
                        _pCID,
                        _email}, this.ActivateProductOperationCompleted, userState);
        }
        
        private void OnActivateProductOperationCompleted(object arg) {
            if ((this.ActivateProductCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ActivateProductCompleted(this, new ActivateProductCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.1433")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ActivationStatus {
        
        private string _statusField;
        
        private string _activatedField;
        
        private string _durationField;
        
        /// <remarks/>
        public string _status {
            get {
                return this._statusField;
            }
            set {
                this._statusField = value;
            }
        }
        
        /// <remarks/>
        public string _activated {
            get {
                return this._activatedField;
            }
            set {
                this._activatedField = value;
            }
        }
        
        /// <remarks/>
        public string _duration {
            get {
                return this._durationField;
            }
            set {
                this._durationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void ActivateProduct2CompletedEventHandler(object sender, ActivateProduct2CompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivateProduct2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ActivateProduct2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ActivationStatus Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ActivationStatus)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void ActivateProductCompletedEventHandler(object sender, ActivateProductCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivateProductCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ActivateProductCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public ActivationStatus Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ActivationStatus)(this.results[0]));
            }
        }
    }
}
