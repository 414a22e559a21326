namespace updater.gameservice {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="mtfreewsdlBinding", Namespace="urn:mtfreewsdl")]
    public class mtfreewsdl : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback checkversionOperationCompleted;

        private System.Threading.SendOrPostCallback checkenabledOperationCompleted;

        private System.Threading.SendOrPostCallback checknewversionOperationCompleted;

        private System.Threading.SendOrPostCallback checksumsOperationCompleted;

        private System.Threading.SendOrPostCallback getdownloadOperationCompleted;

        private System.Threading.SendOrPostCallback getmetadataOperationCompleted;

        private System.Threading.SendOrPostCallback getgamesOperationCompleted;

        private System.Threading.SendOrPostCallback getgamepathOperationCompleted;

        private System.Threading.SendOrPostCallback getchecksumfilesOperationCompleted;

        private System.Threading.SendOrPostCallback getchecksumfileOperationCompleted;

        private System.Threading.SendOrPostCallback getnetworkportsOperationCompleted;

        private System.Threading.SendOrPostCallback getnetworkportOperationCompleted;

        private System.Threading.SendOrPostCallback checknetworkportOperationCompleted;

        private System.Threading.SendOrPostCallback getgamesinfoOperationCompleted;

        private System.Threading.SendOrPostCallback getproductdownloadOperationCompleted;

        private System.Threading.SendOrPostCallback getproductfilepathOperationCompleted;

        private System.Threading.SendOrPostCallback getproductinfoOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        /// <remarks/>
        public mtfreewsdl() {
            this.Url = global::updater.Properties.Settings.Default.MW4Loader_gameservice_mtfreewsdl;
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
        public event checkversionCompletedEventHandler checkversionCompleted;

        /// <remarks/>
        public event checkenabledCompletedEventHandler checkenabledCompleted;

        /// <remarks/>
        public event checknewversionCompletedEventHandler checknewversionCompleted;

        /// <remarks/>
        public event checksumsCompletedEventHandler checksumsCompleted;

        /// <remarks/>
        public event getdownloadCompletedEventHandler getdownloadCompleted;

        /// <remarks/>
        public event getmetadataCompletedEventHandler getmetadataCompleted;

        /// <remarks/>
        public event getgamesCompletedEventHandler getgamesCompleted;

        /// <remarks/>
        public event getgamepathCompletedEventHandler getgamepathCompleted;

        /// <remarks/>
        public event getchecksumfilesCompletedEventHandler getchecksumfilesCompleted;

        /// <remarks/>
        public event getchecksumfileCompletedEventHandler getchecksumfileCompleted;

        /// <remarks/>
        public event getnetworkportsCompletedEventHandler getnetworkportsCompleted;

        /// <remarks/>
        public event getnetworkportCompletedEventHandler getnetworkportCompleted;

        /// <remarks/>
        public event checknetworkportCompletedEventHandler checknetworkportCompleted;

        /// <remarks/>
        public event getgamesinfoCompletedEventHandler getgamesinfoCompleted;

        /// <remarks/>
        public event getproductdownloadCompletedEventHandler getproductdownloadCompleted;

        /// <remarks/>
        public event getproductfilepathCompletedEventHandler getproductfilepathCompleted;

        /// <remarks/>
        public event getproductinfoCompletedEventHandler getproductinfoCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtfreewsdl#checkversion", RequestNamespace="urn:mtfreewsdl", ResponseNamespace="urn:mtfreewsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string checkversion(string currentversion, int game) {
            object[] results = this.Invoke("checkversion", new object[] {
                        currentversion,
                        game});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void checkversionAsync(string currentversion, int game) {
            this.checkversionAsync(currentversion, game, null);
        }

        /// <remarks/>
        public void checkversionAsync(string currentversion, int game, object userState) {
            if ((this.checkversionOperationCompleted == null)) {
                this.checkversionOperationCompleted = new System.Threading.SendOrPostCallback(this.OncheckversionOperationCompleted);
            }
            this.InvokeAsync("checkversion", new object[] {
                        currentversion,
                        game}, this.checkversionOperationCompleted, userState);
        }

        private void OncheckversionOperationCompleted(object arg) {
            if ((this.checkversionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkversionCompleted(this, new checkversionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtfreewsdl#checkenabled", RequestNamespace="urn:mtfreewsdl", ResponseNamespace="urn:mtfreewsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string checkenabled(string currentversion, int game) {
            object[] results = this.Invoke("checkenabled", new object[] {
                        currentversion,
                        game});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void checkenabledAsync(string currentversion, int game) {
            this.checkenabledAsync(currentversion, game, null);
        }

        /// <remarks/>
        public void checkenabledAsync(string currentversion, int game, object userState) {
            if ((this.checkenabledOperationCompleted == null)) {
                this.checkenabledOperationCompleted = new System.Threading.SendOrPostCallback(this.OncheckenabledOperationCompleted);
            }
            this.InvokeAsync("checkenabled", new object[] {
                        currentversion,
                        game}, this.checkenabledOperationCompleted, userState);
        }

        private void OncheckenabledOperationCompleted(object arg) {
            if ((this.checkenabledCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkenabledCompleted(this, new checkenabledCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtfreewsdl#checknewversion", RequestNamespace="urn:mtfreewsdl", ResponseNamespace="urn:mtfreewsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string checknewversion(string currentversion, int game) {
            object[] results = this.Invoke("checknewversion", new object[] {
                        currentversion,
                        game});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void checknewversionAsync(string currentversion, int game) {
            this.checknewversionAsync(currentversion, game, null);
        }

        /// <remarks/>
        public void checknewversionAsync(string currentversion, int game, object userState) {
            if ((this.checknewversionOperationCompleted == null)) {
                this.checknewversionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnchecknewversionOperationCompleted);
            }
            this.InvokeAsync("checknewversion", new object[] {
                        currentversion,
                        game}, this.checknewversionOperationCompleted, userState);
        }

        private void OnchecknewversionOperationCompleted(object arg) {
            if ((this.checknewversionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checknewversionCompleted(this, new checknewversionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtfreewsdl#checksums", RequestNamespace="urn:mtfreewsdl", ResponseNamespace="urn:mtfreewsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string checksums(string currentversion, int game) {
            object[] results = this.Invoke("checksums", new object[] {
                        currentversion,
                        game});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void checksumsAsync(string currentversion, int game) {
            this.checksumsAsync(currentversion, game, null);
        }

        /// <remarks/>
        public void checksumsAsync(string currentversion, int game, object userState) {
            if ((this.checksumsOperationCompleted == null)) {
                this.checksumsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnchecksumsOperationCompleted);
            }
            this.InvokeAsync("checksums", new object[] {
                        currentversion,
                        game}, this.checksumsOperationCompleted, userState);
        }

        private void OnchecksumsOperationCompleted(object arg) {
            if ((this.checksumsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checksumsCompleted(this, new checksumsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtfreewsdl#getdownload", RequestNamespace="urn:mtfreewsdl", ResponseNamespace="urn:mtfreewsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getdownload(string currentversion, int game) {
            object[] results = this.Invoke("getdownload", new object[] {
                        currentversion,
                        game});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void getdownloadAsync(string currentversion, int game) {
            this.getdownloadAsync(currentversion, game, null);
        }

        /// <remarks/>
        public void getdownloadAsync(string currentversion, int game, object userState) {
            if ((this.getdownloadOperationCompleted == null)) {
                this.getdownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetdownloadOperationCompleted);
            }
            this.InvokeAsync("getdownload", new object[] {
                        currentversion,
                        game}, this.getdownloadOperationCompleted, userState);
        }

        private void OngetdownloadOperationCompleted(object arg) {
            if ((this.getdownloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getdownloadCompleted(this, new getdownloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtfreewsdl#getmetadata", RequestNamespace="urn:mtfreewsdl", ResponseNamespace="urn:mtfreewsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getmetadata(string currentversion, int game) {
            object[] results = this.Invoke("getmetadata", new object[] {
                        currentversion,
                        game});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void getmetadataAsync(string currentversion, int game) {
            this.getmetadataAsync(currentversion, game, null);
        }

        /// <remarks/>
        public void getmetadataAsync(string currentversion, int game, object userState) {
            if ((this.getmetadataOperationCompleted == null)) {
                this.getmetadataOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetmetadataOperationCompleted);
            }
            this.InvokeAsync("getmetadata", new object[] {
                        currentversion,
                        game}, this.getmetadataOperationCompleted, userState);
        }

        private void OngetmetadataOperationCompleted(object arg) {
            if ((this.getmetadataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getmetadataCompleted(this, new getmetadataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtfreewsdl#getgames", RequestNamespace="urn:mtfreewsdl", ResponseNamespace="urn:mtfreewsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public int getgames(string game) {
            object[] results = this.Invoke("getgames", new object[] {
                        game});
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void getgamesAsync(string game) {
            this.getgamesAsync(game, null);
        }

        /// <remarks/>
        public void getgamesAsync(string game, object userState) {
            if ((this.getgamesOperationCompleted == null)) {
                this.getgamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetgamesOperationCompleted);
            }
            this.InvokeAsync("getgames", new object[] {
                        game}, this.getgamesOperationCompleted, userState);
        }

        private void OngetgamesOperationCompleted(object arg) {
            if ((this.getgamesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getgamesCompleted(this, new getgamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtfreewsdl#getgamepath", RequestNamespace="urn:mtfreewsdl", ResponseNamespace="urn:mtfreewsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getgamepath(string productid) {
            object[] results = this.Invoke("getgamepath", new object[] {
                        productid});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void getgamepathAsync(string productid) {
            this.getgamepathAsync(productid, null);
        }

        /// <remarks/>
        public void getgamepathAsync(string productid, object userState) {
            if ((this.getgamepathOperationCompleted == null)) {
                this.getgamepathOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetgamepathOperationCompleted);
            }
            this.InvokeAsync("getgamepath", new object[] {
                        productid}, this.getgamepathOperationCompleted, userState);
        }

        private void OngetgamepathOperationCompleted(object arg) {
            if ((this.getgamepathCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getgamepathCompleted(this, new getgamepathCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtfreewsdl#getchecksumfiles", RequestNamespace="urn:mtfreewsdl", ResponseNamespace="urn:mtfreewsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getchecksumfiles(string productid, string currentversion) {
            object[] results = this.Invoke("getchecksumfiles", new object[] {
                        productid,
                        currentversion});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void getchecksumfilesAsync(string productid, string currentversion) {
            this.getchecksumfilesAsync(productid, currentversion, null);
        }

        /// <remarks/>
        public void getchecksumfilesAsync(string productid, string currentversion, object userState) {
            if ((this.getchecksumfilesOperationCompleted == null)) {
                this.getchecksumfilesOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetchecksumfilesOperationCompleted);
            }
            this.InvokeAsync("getchecksumfiles", new object[] {
                        productid,
                        currentversion}, this.getchecksumfilesOperationCompleted, userState);
        }

        private void OngetchecksumfilesOperationCompleted(object arg) {
            if ((this.getchecksumfilesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getchecksumfilesCompleted(this, new getchecksumfilesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtfreewsdl#getchecksumfile", RequestNamespace="urn:mtfreewsdl", ResponseNamespace="urn:mtfreewsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getchecksumfile(string productid, string fileid) {
            object[] results = this.Invoke("getchecksumfile", new object[] {
                        productid,
                        fileid});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void getchecksumfileAsync(string productid, string fileid) {
            this.getchecksumfileAsync(productid, fileid, null);
        }

        /// <remarks/>
        public void getchecksumfileAsync(string productid, string fileid, object userState) {
            if ((this.getchecksumfileOperationCompleted == null)) {
                this.getchecksumfileOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetchecksumfileOperationCompleted);
            }
            this.InvokeAsync("getchecksumfile", new object[] {
                        productid,
                        fileid}, this.getchecksumfileOperationCompleted, userState);
        }

        private void OngetchecksumfileOperationCompleted(object arg) {
            if ((this.getchecksumfileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getchecksumfileCompleted(this, new getchecksumfileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtfreewsdl#getnetworkports", RequestNamespace="urn:mtfreewsdl", ResponseNamespace="urn:mtfreewsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getnetworkports(string productid, string currentversion) {
            object[] results = this.Invoke("getnetworkports", new object[] {
                        productid,
                        currentversion});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void getnetworkportsAsync(string productid, string currentversion) {
            this.getnetworkportsAsync(productid, currentversion, null);
        }

        /// <remarks/>
        public void getnetworkportsAsync(string productid, string currentversion, object userState) {
            if ((this.getnetworkportsOperationCompleted == null)) {
                this.getnetworkportsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetnetworkportsOperationCompleted);
            }
            this.InvokeAsync("getnetworkports", new object[] {
                        productid,
                        currentversion}, this.getnetworkportsOperationCompleted, userState);
        }

        private void OngetnetworkportsOperationCompleted(object arg) {
            if ((this.getnetworkportsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getnetworkportsCompleted(this, new getnetworkportsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtfreewsdl#getnetworkport", RequestNamespace="urn:mtfreewsdl", ResponseNamespace="urn:mtfreewsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getnetworkport(string productid, string portid) {
            object[] results = this.Invoke("getnetworkport", new object[] {
                        productid,
                        portid});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void getnetworkportAsync(string productid, string portid) {
            this.getnetworkportAsync(productid, portid, null);
        }

        /// <remarks/>
        public void getnetworkportAsync(string productid, string portid, object userState) {
            if ((this.getnetworkportOperationCompleted == null)) {
                this.getnetworkportOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetnetworkportOperationCompleted);
            }
            this.InvokeAsync("getnetworkport", new object[] {
                        productid,
                        portid}, this.getnetworkportOperationCompleted, userState);
        }

        private void OngetnetworkportOperationCompleted(object arg) {
            if ((this.getnetworkportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getnetworkportCompleted(this, new getnetworkportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtfreewsdl#checknetworkport", RequestNamespace="urn:mtfreewsdl", ResponseNamespace="urn:mtfreewsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string checknetworkport(string port) {
            object[] results = this.Invoke("checknetworkport", new object[] {
                        port});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void checknetworkportAsync(string port) {
            this.checknetworkportAsync(port, null);
        }

        /// <remarks/>
        public void checknetworkportAsync(string port, object userState) {
            if ((this.checknetworkportOperationCompleted == null)) {
                this.checknetworkportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnchecknetworkportOperationCompleted);
            }
            this.InvokeAsync("checknetworkport", new object[] {
                        port}, this.checknetworkportOperationCompleted, userState);
        }

        private void OnchecknetworkportOperationCompleted(object arg) {
            if ((this.checknetworkportCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checknetworkportCompleted(this, new checknetworkportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtfreewsdl#getgamesinfo", RequestNamespace="urn:mtfreewsdl", ResponseNamespace="urn:mtfreewsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getgamesinfo(int productid) {
            object[] results = this.Invoke("getgamesinfo", new object[] {
                        productid});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void getgamesinfoAsync(int productid) {
            this.getgamesinfoAsync(productid, null);
        }

        /// <remarks/>
        public void getgamesinfoAsync(int productid, object userState) {
            if ((this.getgamesinfoOperationCompleted == null)) {
                this.getgamesinfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetgamesinfoOperationCompleted);
            }
            this.InvokeAsync("getgamesinfo", new object[] {
                        productid}, this.getgamesinfoOperationCompleted, userState);
        }

        private void OngetgamesinfoOperationCompleted(object arg) {
            if ((this.getgamesinfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getgamesinfoCompleted(this, new getgamesinfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtfreewsdl#getproductdownload", RequestNamespace="urn:mtfreewsdl", ResponseNamespace="urn:mtfreewsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getproductdownload(int productid) {
            object[] results = this.Invoke("getproductdownload", new object[] {
                        productid});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void getproductdownloadAsync(int productid) {
            this.getproductdownloadAsync(productid, null);
        }

        /// <remarks/>
        public void getproductdownloadAsync(int productid, object userState) {
            if ((this.getproductdownloadOperationCompleted == null)) {
                this.getproductdownloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetproductdownloadOperationCompleted);
            }
            this.InvokeAsync("getproductdownload", new object[] {
                        productid}, this.getproductdownloadOperationCompleted, userState);
        }

        private void OngetproductdownloadOperationCompleted(object arg) {
            if ((this.getproductdownloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getproductdownloadCompleted(this, new getproductdownloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtfreewsdl#getproductfilepath", RequestNamespace="urn:mtfreewsdl", ResponseNamespace="urn:mtfreewsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getproductfilepath(int productid) {
            object[] results = this.Invoke("getproductfilepath", new object[] {
                        productid});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void getproductfilepathAsync(int productid) {
            this.getproductfilepathAsync(productid, null);
        }

        /// <remarks/>
        public void getproductfilepathAsync(int productid, object userState) {
            if ((this.getproductfilepathOperationCompleted == null)) {
                this.getproductfilepathOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetproductfilepathOperationCompleted);
            }
            this.InvokeAsync("getproductfilepath", new object[] {
                        productid}, this.getproductfilepathOperationCompleted, userState);
        }

        private void OngetproductfilepathOperationCompleted(object arg) {
            if ((this.getproductfilepathCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getproductfilepathCompleted(this, new getproductfilepathCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:mtfreewsdl#getproductinfo", RequestNamespace="urn:mtfreewsdl", ResponseNamespace="urn:mtfreewsdl")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string getproductinfo(int productid) {
            object[] results = this.Invoke("getproductinfo", new object[] {
                        productid});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void getproductinfoAsync(int productid) {
            this.getproductinfoAsync(productid, null);
        }

        /// <remarks/>
        public void getproductinfoAsync(int productid, object userState) {
            if ((this.getproductinfoOperationCompleted == null)) {
                this.getproductinfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetproductinfoOperationCompleted);
            }
            this.InvokeAsync("getproductinfo", new object[] {
                        productid}, this.getproductinfoOperationCompleted, userState);
        }

        private void OngetproductinfoOperationCompleted(object arg) {
            if ((this.getproductinfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getproductinfoCompleted(this, new getproductinfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
}
