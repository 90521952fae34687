using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsServiceRepairOrderUpdatePIP {
    using System.Xml.Schema;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceRepairOrderUpdatePortBinding", Namespace="http://www.dmotorworks.com/pip-service-repair-order")]
    public class ServiceRepairOrderUpdateService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback readOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateOperationCompleted;
        
        private System.Threading.SendOrPostCallback getModelOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDispatchCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDispatchMakeCodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getDispatchMakeCodeDriveOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHelpLaborTypeOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHelpServiceAdvisorOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHelpTechnicianOperationCompleted;
        
        private System.Threading.SendOrPostCallback getHelpPaymentTypeOperationCompleted;
        
        public ServiceRepairOrderUpdateService(string url) {
            this.Url = url;
            this.PreAuthenticate = false;
            this.Timeout = 120000;
        }
        
        public event readCompletedEventHandler readCompleted;

        public event updateCompletedEventHandler updateCompleted;

        public event getModelCompletedEventHandler getModelCompleted;

        public event getDispatchCodeCompletedEventHandler getDispatchCodeCompleted;

        public event getDispatchMakeCodeCompletedEventHandler getDispatchMakeCodeCompleted;

        public event getDispatchMakeCodeDriveCompletedEventHandler getDispatchMakeCodeDriveCompleted;

        public event getHelpLaborTypeCompletedEventHandler getHelpLaborTypeCompleted;

        public event getHelpServiceAdvisorCompletedEventHandler getHelpServiceAdvisorCompleted;

        public event getHelpTechnicianCompletedEventHandler getHelpTechnicianCompleted;

        public event getHelpPaymentTypeCompletedEventHandler getHelpPaymentTypeCompleted;

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-service-repair-order", ResponseNamespace="http://www.dmotorworks.com/pip-service-repair-order", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public serviceRepairOrderSaveResult read([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string arg2) {
            object[] results = this.Invoke("read", new object[] {
                        arg0,
                        arg1,
                        arg2});
            return ((serviceRepairOrderSaveResult)(results[0]));
        }
        
        public System.IAsyncResult Beginread(authenticationToken arg0, dealerId arg1, string arg2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("read", new object[] {
                        arg0,
                        arg1,
                        arg2}, callback, asyncState);
        }
        
        public serviceRepairOrderSaveResult Endread(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((serviceRepairOrderSaveResult)(results[0]));
        }
        
        public void readAsync(authenticationToken arg0, dealerId arg1, string arg2) {
            this.readAsync(arg0, arg1, arg2, null);
        }
        
        public void readAsync(authenticationToken arg0, dealerId arg1, string arg2, object userState) {
            if ((this.readOperationCompleted == null)) {
                this.readOperationCompleted = new System.Threading.SendOrPostCallback(this.OnreadOperationCompleted);
            }
            this.InvokeAsync("read", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.readOperationCompleted, userState);
        }
        
        private void OnreadOperationCompleted(object arg) {
            if ((this.readCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.readCompleted(this, new readCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-service-repair-order", ResponseNamespace="http://www.dmotorworks.com/pip-service-repair-order", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public serviceRepairOrderSaveResult update([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] serviceRepairOrder arg2) {
            object[] results = this.Invoke("update", new object[] {
                        arg0,
                        arg1,
                        arg2});
            return ((serviceRepairOrderSaveResult)(results[0]));
        }
        
        public System.IAsyncResult Beginupdate(authenticationToken arg0, dealerId arg1, serviceRepairOrder arg2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("update", new object[] {
                        arg0,
                        arg1,
                        arg2}, callback, asyncState);
        }
        
        public serviceRepairOrderSaveResult Endupdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((serviceRepairOrderSaveResult)(results[0]));
        }
        
        public void updateAsync(authenticationToken arg0, dealerId arg1, serviceRepairOrder arg2) {
            this.updateAsync(arg0, arg1, arg2, null);
        }
        
        public void updateAsync(authenticationToken arg0, dealerId arg1, serviceRepairOrder arg2, object userState) {
            if ((this.updateOperationCompleted == null)) {
                this.updateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateOperationCompleted);
            }
            this.InvokeAsync("update", new object[] {
                        arg0,
                        arg1,
                        arg2}, this.updateOperationCompleted, userState);
        }
        
        private void OnupdateOperationCompleted(object arg) {
            if ((this.updateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.updateCompleted(this, new updateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-service-repair-order", ResponseNamespace="http://www.dmotorworks.com/pip-service-repair-order", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public modelResult[] getModel([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1) {
            object[] results = this.Invoke("getModel", new object[] {
                        arg0,
                        arg1});
            return ((modelResult[])(results[0]));
        }
        
        public System.IAsyncResult BegingetModel(authenticationToken arg0, dealerId arg1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getModel", new object[] {
                        arg0,
                        arg1}, callback, asyncState);
        }
        
        public modelResult[] EndgetModel(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((modelResult[])(results[0]));
        }
        
        public void getModelAsync(authenticationToken arg0, dealerId arg1) {
            this.getModelAsync(arg0, arg1, null);
        }
        
        public void getModelAsync(authenticationToken arg0, dealerId arg1, object userState) {
            if ((this.getModelOperationCompleted == null)) {
                this.getModelOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetModelOperationCompleted);
            }
            this.InvokeAsync("getModel", new object[] {
                        arg0,
                        arg1}, this.getModelOperationCompleted, userState);
        }
        
        private void OngetModelOperationCompleted(object arg) {
            if ((this.getModelCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getModelCompleted(this, new getModelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-service-repair-order", ResponseNamespace="http://www.dmotorworks.com/pip-service-repair-order", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public dispatchCodeResult[] getDispatchCode([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1) {
            object[] results = this.Invoke("getDispatchCode", new object[] {
                        arg0,
                        arg1});
            return ((dispatchCodeResult[])(results[0]));
        }
        
        public System.IAsyncResult BegingetDispatchCode(authenticationToken arg0, dealerId arg1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDispatchCode", new object[] {
                        arg0,
                        arg1}, callback, asyncState);
        }
        
        public dispatchCodeResult[] EndgetDispatchCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((dispatchCodeResult[])(results[0]));
        }
        
        public void getDispatchCodeAsync(authenticationToken arg0, dealerId arg1) {
            this.getDispatchCodeAsync(arg0, arg1, null);
        }
        
        public void getDispatchCodeAsync(authenticationToken arg0, dealerId arg1, object userState) {
            if ((this.getDispatchCodeOperationCompleted == null)) {
                this.getDispatchCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDispatchCodeOperationCompleted);
            }
            this.InvokeAsync("getDispatchCode", new object[] {
                        arg0,
                        arg1}, this.getDispatchCodeOperationCompleted, userState);
        }
        
        private void OngetDispatchCodeOperationCompleted(object arg) {
            if ((this.getDispatchCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDispatchCodeCompleted(this, new getDispatchCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-service-repair-order", ResponseNamespace="http://www.dmotorworks.com/pip-service-repair-order", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public dispatchMakeCodeResult[] getDispatchMakeCode([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1) {
            object[] results = this.Invoke("getDispatchMakeCode", new object[] {
                        arg0,
                        arg1});
            return ((dispatchMakeCodeResult[])(results[0]));
        }
        
        public System.IAsyncResult BegingetDispatchMakeCode(authenticationToken arg0, dealerId arg1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDispatchMakeCode", new object[] {
                        arg0,
                        arg1}, callback, asyncState);
        }
        
        public dispatchMakeCodeResult[] EndgetDispatchMakeCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((dispatchMakeCodeResult[])(results[0]));
        }
        
        public void getDispatchMakeCodeAsync(authenticationToken arg0, dealerId arg1) {
            this.getDispatchMakeCodeAsync(arg0, arg1, null);
        }
        
        public void getDispatchMakeCodeAsync(authenticationToken arg0, dealerId arg1, object userState) {
            if ((this.getDispatchMakeCodeOperationCompleted == null)) {
                this.getDispatchMakeCodeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDispatchMakeCodeOperationCompleted);
            }
            this.InvokeAsync("getDispatchMakeCode", new object[] {
                        arg0,
                        arg1}, this.getDispatchMakeCodeOperationCompleted, userState);
        }
        
        private void OngetDispatchMakeCodeOperationCompleted(object arg) {
            if ((this.getDispatchMakeCodeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDispatchMakeCodeCompleted(this, new getDispatchMakeCodeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-service-repair-order", ResponseNamespace="http://www.dmotorworks.com/pip-service-repair-order", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public dispatchMakeCodeDriveResult[] getDispatchMakeCodeDrive([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1) {
            object[] results = this.Invoke("getDispatchMakeCodeDrive", new object[] {
                        arg0,
                        arg1});
            return ((dispatchMakeCodeDriveResult[])(results[0]));
        }
        
        public System.IAsyncResult BegingetDispatchMakeCodeDrive(authenticationToken arg0, dealerId arg1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getDispatchMakeCodeDrive", new object[] {
                        arg0,
                        arg1}, callback, asyncState);
        }
        
        public dispatchMakeCodeDriveResult[] EndgetDispatchMakeCodeDrive(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((dispatchMakeCodeDriveResult[])(results[0]));
        }
        
        public void getDispatchMakeCodeDriveAsync(authenticationToken arg0, dealerId arg1) {
            this.getDispatchMakeCodeDriveAsync(arg0, arg1, null);
        }
        
        public void getDispatchMakeCodeDriveAsync(authenticationToken arg0, dealerId arg1, object userState) {
            if ((this.getDispatchMakeCodeDriveOperationCompleted == null)) {
                this.getDispatchMakeCodeDriveOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDispatchMakeCodeDriveOperationCompleted);
            }
            this.InvokeAsync("getDispatchMakeCodeDrive", new object[] {
                        arg0,
                        arg1}, this.getDispatchMakeCodeDriveOperationCompleted, userState);
        }
        
        private void OngetDispatchMakeCodeDriveOperationCompleted(object arg) {
            if ((this.getDispatchMakeCodeDriveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getDispatchMakeCodeDriveCompleted(this, new getDispatchMakeCodeDriveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-service-repair-order", ResponseNamespace="http://www.dmotorworks.com/pip-service-repair-order", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public helpLaborTypeResult[] getHelpLaborType([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1) {
            object[] results = this.Invoke("getHelpLaborType", new object[] {
                        arg0,
                        arg1});
            return ((helpLaborTypeResult[])(results[0]));
        }
        
        public System.IAsyncResult BegingetHelpLaborType(authenticationToken arg0, dealerId arg1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getHelpLaborType", new object[] {
                        arg0,
                        arg1}, callback, asyncState);
        }
        
        public helpLaborTypeResult[] EndgetHelpLaborType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((helpLaborTypeResult[])(results[0]));
        }
        
        public void getHelpLaborTypeAsync(authenticationToken arg0, dealerId arg1) {
            this.getHelpLaborTypeAsync(arg0, arg1, null);
        }
        
        public void getHelpLaborTypeAsync(authenticationToken arg0, dealerId arg1, object userState) {
            if ((this.getHelpLaborTypeOperationCompleted == null)) {
                this.getHelpLaborTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHelpLaborTypeOperationCompleted);
            }
            this.InvokeAsync("getHelpLaborType", new object[] {
                        arg0,
                        arg1}, this.getHelpLaborTypeOperationCompleted, userState);
        }
        
        private void OngetHelpLaborTypeOperationCompleted(object arg) {
            if ((this.getHelpLaborTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHelpLaborTypeCompleted(this, new getHelpLaborTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-service-repair-order", ResponseNamespace="http://www.dmotorworks.com/pip-service-repair-order", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public helpOpcodeResult[] getHelpOpcode([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1) {
            object[] results = this.Invoke("getHelpOpcode", new object[] {
                        arg0,
                        arg1});
            return ((helpOpcodeResult[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-service-repair-order", ResponseNamespace="http://www.dmotorworks.com/pip-service-repair-order", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public helpServiceAdvisorResult[] getHelpServiceAdvisor([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1) {
            object[] results = this.Invoke("getHelpServiceAdvisor", new object[] {
                        arg0,
                        arg1});
            return ((helpServiceAdvisorResult[])(results[0]));
        }
        
        public System.IAsyncResult BegingetHelpServiceAdvisor(authenticationToken arg0, dealerId arg1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getHelpServiceAdvisor", new object[] {
                        arg0,
                        arg1}, callback, asyncState);
        }
        
        public helpServiceAdvisorResult[] EndgetHelpServiceAdvisor(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((helpServiceAdvisorResult[])(results[0]));
        }
        
        public void getHelpServiceAdvisorAsync(authenticationToken arg0, dealerId arg1) {
            this.getHelpServiceAdvisorAsync(arg0, arg1, null);
        }
        
        public void getHelpServiceAdvisorAsync(authenticationToken arg0, dealerId arg1, object userState) {
            if ((this.getHelpServiceAdvisorOperationCompleted == null)) {
                this.getHelpServiceAdvisorOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHelpServiceAdvisorOperationCompleted);
            }
            this.InvokeAsync("getHelpServiceAdvisor", new object[] {
                        arg0,
                        arg1}, this.getHelpServiceAdvisorOperationCompleted, userState);
        }
        
        private void OngetHelpServiceAdvisorOperationCompleted(object arg) {
            if ((this.getHelpServiceAdvisorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHelpServiceAdvisorCompleted(this, new getHelpServiceAdvisorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-service-repair-order", ResponseNamespace="http://www.dmotorworks.com/pip-service-repair-order", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public helpTechnicianResult[] getHelpTechnician([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1) {
            object[] results = this.Invoke("getHelpTechnician", new object[] {
                        arg0,
                        arg1});
            return ((helpTechnicianResult[])(results[0]));
        }
        
        public System.IAsyncResult BegingetHelpTechnician(authenticationToken arg0, dealerId arg1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getHelpTechnician", new object[] {
                        arg0,
                        arg1}, callback, asyncState);
        }
        
        public helpTechnicianResult[] EndgetHelpTechnician(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((helpTechnicianResult[])(results[0]));
        }
        
        public void getHelpTechnicianAsync(authenticationToken arg0, dealerId arg1) {
            this.getHelpTechnicianAsync(arg0, arg1, null);
        }
        
        public void getHelpTechnicianAsync(authenticationToken arg0, dealerId arg1, object userState) {
            if ((this.getHelpTechnicianOperationCompleted == null)) {
                this.getHelpTechnicianOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHelpTechnicianOperationCompleted);
            }
            this.InvokeAsync("getHelpTechnician", new object[] {
                        arg0,
                        arg1}, this.getHelpTechnicianOperationCompleted, userState);
        }
        
        private void OngetHelpTechnicianOperationCompleted(object arg) {
            if ((this.getHelpTechnicianCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHelpTechnicianCompleted(this, new getHelpTechnicianCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-service-repair-order", ResponseNamespace="http://www.dmotorworks.com/pip-service-repair-order", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public helpPaymentTypeResult[] getHelpPaymentType([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1) {
            object[] results = this.Invoke("getHelpPaymentType", new object[] {
                        arg0,
                        arg1});
            return ((helpPaymentTypeResult[])(results[0]));
        }
        
        public System.IAsyncResult BegingetHelpPaymentType(authenticationToken arg0, dealerId arg1, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getHelpPaymentType", new object[] {
                        arg0,
                        arg1}, callback, asyncState);
        }
        
        public helpPaymentTypeResult[] EndgetHelpPaymentType(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((helpPaymentTypeResult[])(results[0]));
        }
        
        public void getHelpPaymentTypeAsync(authenticationToken arg0, dealerId arg1) {
            this.getHelpPaymentTypeAsync(arg0, arg1, null);
        }
        
        public void getHelpPaymentTypeAsync(authenticationToken arg0, dealerId arg1, object userState) {
            if ((this.getHelpPaymentTypeOperationCompleted == null)) {
                this.getHelpPaymentTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetHelpPaymentTypeOperationCompleted);
            }
            this.InvokeAsync("getHelpPaymentType", new object[] {
                        arg0,
                        arg1}, this.getHelpPaymentTypeOperationCompleted, userState);
        }
        
        private void OngetHelpPaymentTypeOperationCompleted(object arg) {
            if ((this.getHelpPaymentTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getHelpPaymentTypeCompleted(this, new getHelpPaymentTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}
