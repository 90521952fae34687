namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsCustomerSavePIP {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CustomerSavePortBinding", Namespace="http://www.dmotorworks.com/pip-customer")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(abstractCustomerResult))]
    public class CustomerSaveService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback insertOperationCompleted;
        
        private System.Threading.SendOrPostCallback readOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateOperationCompleted;
        
        private System.Threading.SendOrPostCallback readBulkOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertBulkOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateBulkOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCustomerNumberOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCustomerNumberBulkOperationCompleted;
        
        /// <remarks/>
        public CustomerSaveService(string url) {
            this.Url = url;
            this.PreAuthenticate = false;
            this.Timeout = 120000;
        }

        /// <remarks/>
        public event insertCompletedEventHandler insertCompleted;
        
        /// <remarks/>
        public event readCompletedEventHandler readCompleted;
        
        /// <remarks/>
        public event updateCompletedEventHandler updateCompleted;
        
        /// <remarks/>
        public event readBulkCompletedEventHandler readBulkCompleted;
        
        /// <remarks/>
        public event insertBulkCompletedEventHandler insertBulkCompleted;
        
        /// <remarks/>
        public event updateBulkCompletedEventHandler updateBulkCompleted;
        
        /// <remarks/>
        public event getCustomerNumberCompletedEventHandler getCustomerNumberCompleted;
        
        /// <remarks/>
        public event getCustomerNumberBulkCompletedEventHandler getCustomerNumberBulkCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-customer", ResponseNamespace="http://www.dmotorworks.com/pip-customer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public customerSaveResult insert([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] userId arg2, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] customerParty arg3) {
            object[] results = this.Invoke("insert", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            return ((customerSaveResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Begininsert(authenticationToken arg0, dealerId arg1, userId arg2, customerParty arg3, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("insert", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, callback, asyncState);
        }
        
        /// <remarks/>
        public customerSaveResult Endinsert(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((customerSaveResult)(results[0]));
        }
        
        /// <remarks/>
        public void insertAsync(authenticationToken arg0, dealerId arg1, userId arg2, customerParty arg3) {
            this.insertAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void insertAsync(authenticationToken arg0, dealerId arg1, userId arg2, customerParty arg3, object userState) {
            if ((this.insertOperationCompleted == null)) {
                this.insertOperationCompleted = new System.Threading.SendOrPostCallback(this.OninsertOperationCompleted);
            }
            this.InvokeAsync("insert", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.insertOperationCompleted, userState);
        }
        
        private void OninsertOperationCompleted(object arg) {
            if ((this.insertCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.insertCompleted(this, new insertCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-customer", ResponseNamespace="http://www.dmotorworks.com/pip-customer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public customerReadResult read([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] userId arg2, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg3) {
            object[] results = this.Invoke("read", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            return ((customerReadResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginread(authenticationToken arg0, dealerId arg1, userId arg2, string arg3, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("read", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, callback, asyncState);
        }
        
        /// <remarks/>
        public customerReadResult Endread(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((customerReadResult)(results[0]));
        }
        
        /// <remarks/>
        public void readAsync(authenticationToken arg0, dealerId arg1, userId arg2, string arg3) {
            this.readAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void readAsync(authenticationToken arg0, dealerId arg1, userId arg2, string arg3, object userState) {
            if ((this.readOperationCompleted == null)) {
                this.readOperationCompleted = new System.Threading.SendOrPostCallback(this.OnreadOperationCompleted);
            }
            this.InvokeAsync("read", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.readOperationCompleted, userState);
        }
        
        private void OnreadOperationCompleted(object arg) {
            if ((this.readCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.readCompleted(this, new readCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-customer", ResponseNamespace="http://www.dmotorworks.com/pip-customer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public customerSaveResult update([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] userId arg2, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] updatePassword arg3, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] customerParty arg4) {
            object[] results = this.Invoke("update", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4});
            return ((customerSaveResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult Beginupdate(authenticationToken arg0, dealerId arg1, userId arg2, updatePassword arg3, customerParty arg4, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("update", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4}, callback, asyncState);
        }
        
        /// <remarks/>
        public customerSaveResult Endupdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((customerSaveResult)(results[0]));
        }
        
        /// <remarks/>
        public void updateAsync(authenticationToken arg0, dealerId arg1, userId arg2, updatePassword arg3, customerParty arg4) {
            this.updateAsync(arg0, arg1, arg2, arg3, arg4, null);
        }
        
        /// <remarks/>
        public void updateAsync(authenticationToken arg0, dealerId arg1, userId arg2, updatePassword arg3, customerParty arg4, object userState) {
            if ((this.updateOperationCompleted == null)) {
                this.updateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateOperationCompleted);
            }
            this.InvokeAsync("update", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4}, this.updateOperationCompleted, userState);
        }
        
        private void OnupdateOperationCompleted(object arg) {
            if ((this.updateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateCompleted(this, new updateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-customer", ResponseNamespace="http://www.dmotorworks.com/pip-customer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public customerReadResult[] readBulk([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] userId arg2, [System.Xml.Serialization.XmlElementAttribute("arg3", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
            object[] results = this.Invoke("readBulk", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            return ((customerReadResult[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginreadBulk(authenticationToken arg0, dealerId arg1, userId arg2, string[] arg3, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("readBulk", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, callback, asyncState);
        }
        
        /// <remarks/>
        public customerReadResult[] EndreadBulk(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((customerReadResult[])(results[0]));
        }
        
        /// <remarks/>
        public void readBulkAsync(authenticationToken arg0, dealerId arg1, userId arg2, string[] arg3) {
            this.readBulkAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void readBulkAsync(authenticationToken arg0, dealerId arg1, userId arg2, string[] arg3, object userState) {
            if ((this.readBulkOperationCompleted == null)) {
                this.readBulkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnreadBulkOperationCompleted);
            }
            this.InvokeAsync("readBulk", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.readBulkOperationCompleted, userState);
        }
        
        private void OnreadBulkOperationCompleted(object arg) {
            if ((this.readBulkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.readBulkCompleted(this, new readBulkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-customer", ResponseNamespace="http://www.dmotorworks.com/pip-customer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public customerSaveResult[] insertBulk([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] userId arg2, [System.Xml.Serialization.XmlElementAttribute("arg3", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] customerParty[] arg3) {
            object[] results = this.Invoke("insertBulk", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3});
            return ((customerSaveResult[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegininsertBulk(authenticationToken arg0, dealerId arg1, userId arg2, customerParty[] arg3, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("insertBulk", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, callback, asyncState);
        }
        
        /// <remarks/>
        public customerSaveResult[] EndinsertBulk(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((customerSaveResult[])(results[0]));
        }
        
        /// <remarks/>
        public void insertBulkAsync(authenticationToken arg0, dealerId arg1, userId arg2, customerParty[] arg3) {
            this.insertBulkAsync(arg0, arg1, arg2, arg3, null);
        }
        
        /// <remarks/>
        public void insertBulkAsync(authenticationToken arg0, dealerId arg1, userId arg2, customerParty[] arg3, object userState) {
            if ((this.insertBulkOperationCompleted == null)) {
                this.insertBulkOperationCompleted = new System.Threading.SendOrPostCallback(this.OninsertBulkOperationCompleted);
            }
            this.InvokeAsync("insertBulk", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3}, this.insertBulkOperationCompleted, userState);
        }
        
        private void OninsertBulkOperationCompleted(object arg) {
            if ((this.insertBulkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.insertBulkCompleted(this, new insertBulkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-customer", ResponseNamespace="http://www.dmotorworks.com/pip-customer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public customerSaveResult[] updateBulk([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] userId arg2, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] updatePassword arg3, [System.Xml.Serialization.XmlElementAttribute("arg4", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] customerParty[] arg4) {
            object[] results = this.Invoke("updateBulk", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4});
            return ((customerSaveResult[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginupdateBulk(authenticationToken arg0, dealerId arg1, userId arg2, updatePassword arg3, customerParty[] arg4, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateBulk", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4}, callback, asyncState);
        }
        
        /// <remarks/>
        public customerSaveResult[] EndupdateBulk(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((customerSaveResult[])(results[0]));
        }
        
        /// <remarks/>
        public void updateBulkAsync(authenticationToken arg0, dealerId arg1, userId arg2, updatePassword arg3, customerParty[] arg4) {
            this.updateBulkAsync(arg0, arg1, arg2, arg3, arg4, null);
        }
        
        /// <remarks/>
        public void updateBulkAsync(authenticationToken arg0, dealerId arg1, userId arg2, updatePassword arg3, customerParty[] arg4, object userState) {
            if ((this.updateBulkOperationCompleted == null)) {
                this.updateBulkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateBulkOperationCompleted);
            }
            this.InvokeAsync("updateBulk", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg4}, this.updateBulkOperationCompleted, userState);
        }
        
        private void OnupdateBulkOperationCompleted(object arg) {
            if ((this.updateBulkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateBulkCompleted(this, new updateBulkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-customer", ResponseNamespace="http://www.dmotorworks.com/pip-customer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public customerNumberResult getCustomerNumber([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] userId arg2) {
            object[] results = this.Invoke("getCustomerNumber", new object[] {
                        arg0,
                        arg1,
                        arg2});
            return ((customerNumberResult)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetCustomerNumber(authenticationToken arg0, dealerId arg1, userId arg2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCustomerNumber", new object[] {
                        arg0,
                        arg1,
                        arg2}, callback, asyncState);
        }
        
        /// <remarks/>
        public customerNumberResult EndgetCustomerNumber(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((customerNumberResult)(results[0]));
        }
        
        /// <remarks/>
        public void getCustomerNumberAsync(authenticationToken arg0, dealerId arg1, userId arg2) {
            this.getCustomerNumberAsync(arg0, arg1, arg2, null);
        }
        
        /// <remarks/>
        public void getCustomerNumberAsync(authenticationToken arg0, dealerId arg1, userId arg2, object userState) {
            if ((this.getCustomerNumberOperationCompleted == null)) {
                this.getCustomerNumberOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCustomerNumberOperationCompleted);
            }
            this.InvokeAsync("getCustomerNumber", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.getCustomerNumberOperationCompleted, userState);
        }
        
        private void OngetCustomerNumberOperationCompleted(object arg) {
            if ((this.getCustomerNumberCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCustomerNumberCompleted(this, new getCustomerNumberCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-customer", ResponseNamespace="http://www.dmotorworks.com/pip-customer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public customerNumberResult[] getCustomerNumberBulk([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] userId arg2, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] int arg3, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool arg3Specified) {
            object[] results = this.Invoke("getCustomerNumberBulk", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg3Specified});
            return ((customerNumberResult[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetCustomerNumberBulk(authenticationToken arg0, dealerId arg1, userId arg2, int arg3, bool arg3Specified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCustomerNumberBulk", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg3Specified}, callback, asyncState);
        }
        
        /// <remarks/>
        public customerNumberResult[] EndgetCustomerNumberBulk(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((customerNumberResult[])(results[0]));
        }
        
        /// <remarks/>
        public void getCustomerNumberBulkAsync(authenticationToken arg0, dealerId arg1, userId arg2, int arg3, bool arg3Specified) {
            this.getCustomerNumberBulkAsync(arg0, arg1, arg2, arg3, arg3Specified, null);
        }
        
        /// <remarks/>
        public void getCustomerNumberBulkAsync(authenticationToken arg0, dealerId arg1, userId arg2, int arg3, bool arg3Specified, object userState) {
            if ((this.getCustomerNumberBulkOperationCompleted == null)) {
                this.getCustomerNumberBulkOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCustomerNumberBulkOperationCompleted);
            }
            this.InvokeAsync("getCustomerNumberBulk", new object[] {
                        arg0,
                        arg1,
                        arg2,
                        arg3,
                        arg3Specified}, this.getCustomerNumberBulkOperationCompleted, userState);
        }
        
        private void OngetCustomerNumberBulkOperationCompleted(object arg) {
            if ((this.getCustomerNumberBulkCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getCustomerNumberBulkCompleted(this, new getCustomerNumberBulkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
