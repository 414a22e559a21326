using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Net;

namespace updater
{
    public class lobbyServiceKeep : updater.lobbyservice.mtlobbieswsdl
    {
        protected override WebRequest GetWebRequest(Uri uri)
        {
            HttpWebRequest webRequest = (HttpWebRequest)base.GetWebRequest(uri);
            webRequest.KeepAlive = false;

            return webRequest;
        }
    }
}

#pragma warning disable 1591

namespace updater.lobbyservice {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="mtlobbieswsdlBinding", Namespace="urn:mtlobbieswsdl")]
    public class mtlobbieswsdl : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback getlobbiesOperationCompleted;
        
        private System.Threading.SendOrPostCallback getlobbyinfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getlobbyplayersOperationCompleted;
        
        private System.Threading.SendOrPostCallback addlobbyplayerOperationCompleted;
        
        private System.Threading.SendOrPostCallback removelobbyplayerOperationCompleted;
        
        private System.Threading.SendOrPostCallback onlinelobbyserverOperationCompleted;
        
        private System.Threading.SendOrPostCallback offlinelobbyserverOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public mtlobbieswsdl() {
            this.Url = global::updater.Properties.Settings.Default.solvitra_lobbyservice_mtlobbieswsdl;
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
        
        public event getlobbiesCompletedEventHandler getlobbiesCompleted;
        
        public event getlobbyinfoCompletedEventHandler getlobbyinfoCompleted;
        
        public event getlobbyplayersCompletedEventHandler getlobbyplayersCompleted;
        
        public event addlobbyplayerCompletedEventHandler addlobbyplayerCompleted;
        
        public event removelobbyplayerCompletedEventHandler removelobbyplayerCompleted;
        
        public event onlinelobbyserverCompletedEventHandler onlinelobbyserverCompleted;
        
        public event offlinelobbyserverCompletedEventHandler offlinelobbyserverCompleted;
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtlobbieswsdl#getlobbies", RequestNamespace="urn:mtlobbieswsdl", ResponseNamespace="urn:mtlobbieswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public int getlobbies(int game) {
            object[] results = this.Invoke("getlobbies", new object[] {
                        game});
            return ((int)(results[0]));
        }
        
        public void getlobbiesAsync(int game) {
            this.getlobbiesAsync(game, null);
        }
        
        public void getlobbiesAsync(int game, object userState) {
            if ((this.getlobbiesOperationCompleted == null)) {
                this.getlobbiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetlobbiesOperationCompleted);
            }
            this.InvokeAsync("getlobbies", new object[] {
                        game}, this.getlobbiesOperationCompleted, userState);
        }
        
        private void OngetlobbiesOperationCompleted(object arg) {
            if ((this.getlobbiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getlobbiesCompleted(this, new getlobbiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtlobbieswsdl#getlobbyinfo", RequestNamespace="urn:mtlobbieswsdl", ResponseNamespace="urn:mtlobbieswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getlobbyinfo(int lobby) {
            object[] results = this.Invoke("getlobbyinfo", new object[] {
                        lobby});
            return ((string)(results[0]));
        }
        
        public void getlobbyinfoAsync(int lobby) {
            this.getlobbyinfoAsync(lobby, null);
        }
        
        public void getlobbyinfoAsync(int lobby, object userState) {
            if ((this.getlobbyinfoOperationCompleted == null)) {
                this.getlobbyinfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetlobbyinfoOperationCompleted);
            }
            this.InvokeAsync("getlobbyinfo", new object[] {
                        lobby}, this.getlobbyinfoOperationCompleted, userState);
        }
        
        private void OngetlobbyinfoOperationCompleted(object arg) {
            if ((this.getlobbyinfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getlobbyinfoCompleted(this, new getlobbyinfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtlobbieswsdl#getlobbyplayers", RequestNamespace="urn:mtlobbieswsdl", ResponseNamespace="urn:mtlobbieswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getlobbyplayers(int lobby) {
            object[] results = this.Invoke("getlobbyplayers", new object[] {
                        lobby});
            return ((string)(results[0]));
        }
        
        public void getlobbyplayersAsync(int lobby) {
            this.getlobbyplayersAsync(lobby, null);
        }
        
        public void getlobbyplayersAsync(int lobby, object userState) {
            if ((this.getlobbyplayersOperationCompleted == null)) {
                this.getlobbyplayersOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetlobbyplayersOperationCompleted);
            }
            this.InvokeAsync("getlobbyplayers", new object[] {
                        lobby}, this.getlobbyplayersOperationCompleted, userState);
        }
        
        private void OngetlobbyplayersOperationCompleted(object arg) {
            if ((this.getlobbyplayersCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getlobbyplayersCompleted(this, new getlobbyplayersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtlobbieswsdl#addlobbyplayer", RequestNamespace="urn:mtlobbieswsdl", ResponseNamespace="urn:mtlobbieswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string addlobbyplayer(int lobby) {
            object[] results = this.Invoke("addlobbyplayer", new object[] {
                        lobby});
            return ((string)(results[0]));
        }
        
        public void addlobbyplayerAsync(int lobby) {
            this.addlobbyplayerAsync(lobby, null);
        }
        
        public void addlobbyplayerAsync(int lobby, object userState) {
            if ((this.addlobbyplayerOperationCompleted == null)) {
                this.addlobbyplayerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddlobbyplayerOperationCompleted);
            }
            this.InvokeAsync("addlobbyplayer", new object[] {
                        lobby}, this.addlobbyplayerOperationCompleted, userState);
        }
        
        private void OnaddlobbyplayerOperationCompleted(object arg) {
            if ((this.addlobbyplayerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addlobbyplayerCompleted(this, new addlobbyplayerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtlobbieswsdl#removelobbyplayer", RequestNamespace="urn:mtlobbieswsdl", ResponseNamespace="urn:mtlobbieswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string removelobbyplayer(int lobby) {
            object[] results = this.Invoke("removelobbyplayer", new object[] {
                        lobby});
            return ((string)(results[0]));
        }
        
        public void removelobbyplayerAsync(int lobby) {
            this.removelobbyplayerAsync(lobby, null);
        }
        
        public void removelobbyplayerAsync(int lobby, object userState) {
            if ((this.removelobbyplayerOperationCompleted == null)) {
                this.removelobbyplayerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremovelobbyplayerOperationCompleted);
            }
            this.InvokeAsync("removelobbyplayer", new object[] {
                        lobby}, this.removelobbyplayerOperationCompleted, userState);
        }
        
        private void OnremovelobbyplayerOperationCompleted(object arg) {
            if ((this.removelobbyplayerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.removelobbyplayerCompleted(this, new removelobbyplayerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtlobbieswsdl#onlinelobbyserver", RequestNamespace="urn:mtlobbieswsdl", ResponseNamespace="urn:mtlobbieswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string onlinelobbyserver(int lobby, int port, int maxusers) {
            object[] results = this.Invoke("onlinelobbyserver", new object[] {
                        lobby,
                        port,
                        maxusers});
            return ((string)(results[0]));
        }
        
        public void onlinelobbyserverAsync(int lobby, int port, int maxusers) {
            this.onlinelobbyserverAsync(lobby, port, maxusers, null);
        }
        
        public void onlinelobbyserverAsync(int lobby, int port, int maxusers, object userState) {
            if ((this.onlinelobbyserverOperationCompleted == null)) {
                this.onlinelobbyserverOperationCompleted = new System.Threading.SendOrPostCallback(this.OnonlinelobbyserverOperationCompleted);
            }
            this.InvokeAsync("onlinelobbyserver", new object[] {
                        lobby,
                        port,
                        maxusers}, this.onlinelobbyserverOperationCompleted, userState);
        }
        
        private void OnonlinelobbyserverOperationCompleted(object arg) {
            if ((this.onlinelobbyserverCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.onlinelobbyserverCompleted(this, new onlinelobbyserverCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtlobbieswsdl#offlinelobbyserver", RequestNamespace="urn:mtlobbieswsdl", ResponseNamespace="urn:mtlobbieswsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string offlinelobbyserver(int lobby) {
            object[] results = this.Invoke("offlinelobbyserver", new object[] {
                        lobby});
            return ((string)(results[0]));
        }
        
        public void offlinelobbyserverAsync(int lobby) {
            this.offlinelobbyserverAsync(lobby, null);
        }
        
        public void offlinelobbyserverAsync(int lobby, object userState) {
            if ((this.offlinelobbyserverOperationCompleted == null)) {
                this.offlinelobbyserverOperationCompleted = new System.Threading.SendOrPostCallback(this.OnofflinelobbyserverOperationCompleted);
            }
            this.InvokeAsync("offlinelobbyserver", new object[] {
                        lobby}, this.offlinelobbyserverOperationCompleted, userState);
        }
        
        private void OnofflinelobbyserverOperationCompleted(object arg) {
            if ((this.offlinelobbyserverCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.offlinelobbyserverCompleted(this, new offlinelobbyserverCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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
}

#pragma warning restore 1591
