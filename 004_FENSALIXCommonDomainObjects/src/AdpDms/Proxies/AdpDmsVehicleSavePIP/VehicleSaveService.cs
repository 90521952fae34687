#pragma warning disable 1591

namespace FENSALIX.Common.DomainObjects.AdpDms.Proxies.AdpDmsVehicleSavePIP {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="VehicleSavePortBinding", Namespace="http://www.dmotorworks.com/pip-vehicle")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(abstractVehicleResult))]
    public class VehicleSaveService : System.Web.Services.Protocols.SoapHttpClientProtocol {

		public VehicleSaveService(string url) {
			this.Url = url;

			this.PreAuthenticate = false;
			this.Timeout = 120000;  // 2 minutes
		}

		private System.Threading.SendOrPostCallback insertOperationCompleted;

		private System.Threading.SendOrPostCallback readOperationCompleted;

		private System.Threading.SendOrPostCallback updateOperationCompleted;

		private System.Threading.SendOrPostCallback readBulkOperationCompleted;

		private System.Threading.SendOrPostCallback insertBulkOperationCompleted;

		private System.Threading.SendOrPostCallback updateBulkOperationCompleted;

		private System.Threading.SendOrPostCallback getMakeModelOperationCompleted;

		private System.Threading.SendOrPostCallback explodeVINOperationCompleted;

		private System.Threading.SendOrPostCallback getVehIdsOperationCompleted;

		private System.Threading.SendOrPostCallback getVehIdOperationCompleted;

		private System.Threading.SendOrPostCallback getVehIdBulkOperationCompleted;

		private System.Threading.SendOrPostCallback getCOAOperationCompleted;

		public event insertCompletedEventHandler insertCompleted;
        
		public event readCompletedEventHandler readCompleted;

		public event updateCompletedEventHandler updateCompleted;

		public event readBulkCompletedEventHandler readBulkCompleted;

		public event insertBulkCompletedEventHandler insertBulkCompleted;

		public event updateBulkCompletedEventHandler updateBulkCompleted;

		public event getMakeModelCompletedEventHandler getMakeModelCompleted;

		public event explodeVINCompletedEventHandler explodeVINCompleted;

		public event getVehIdsCompletedEventHandler getVehIdsCompleted;

		public event getVehIdCompletedEventHandler getVehIdCompleted;

		public event getVehIdBulkCompletedEventHandler getVehIdBulkCompleted;

		public event getCOACompletedEventHandler getCOACompleted;

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-vehicle", ResponseNamespace="http://www.dmotorworks.com/pip-vehicle", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public vehicleSaveResult insert([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] vehicle arg2, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] fileType arg3, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool arg3Specified) {
			object[] results = this.Invoke("insert", new object[] {
						arg0,
						arg1,
						arg2,
						arg3,
						arg3Specified});
			return ((vehicleSaveResult)(results[0]));
		}

		public System.IAsyncResult Begininsert(authenticationToken arg0, dealerId arg1, vehicle arg2, fileType arg3, bool arg3Specified, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("insert", new object[] {
						arg0,
						arg1,
						arg2,
						arg3,
						arg3Specified}, callback, asyncState);
		}

		public vehicleSaveResult Endinsert(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((vehicleSaveResult)(results[0]));
		}

		public void insertAsync(authenticationToken arg0, dealerId arg1, vehicle arg2, fileType arg3, bool arg3Specified) {
			this.insertAsync(arg0, arg1, arg2, arg3, arg3Specified, null);
		}

		public void insertAsync(authenticationToken arg0, dealerId arg1, vehicle arg2, fileType arg3, bool arg3Specified, object userState) {
			if ((this.insertOperationCompleted == null)) {
				this.insertOperationCompleted = new System.Threading.SendOrPostCallback(this.OninsertOperationCompleted);
			}
			this.InvokeAsync("insert", new object[] {
						arg0,
						arg1,
						arg2,
						arg3,
						arg3Specified}, this.insertOperationCompleted, userState);
		}

		private void OninsertOperationCompleted(object arg) {
			if ((this.insertCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.insertCompleted(this, new insertCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-vehicle", ResponseNamespace="http://www.dmotorworks.com/pip-vehicle", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public vehicleReadResult read([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] vehicleReadRequest arg2) {
			object[] results = this.Invoke("read", new object[] {
						arg0,
						arg1,
						arg2});
			return ((vehicleReadResult)(results[0]));
		}

		public System.IAsyncResult Beginread(authenticationToken arg0, dealerId arg1, vehicleReadRequest arg2, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("read", new object[] {
						arg0,
						arg1,
						arg2}, callback, asyncState);
		}

		public vehicleReadResult Endread(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((vehicleReadResult)(results[0]));
		}

		public void readAsync(authenticationToken arg0, dealerId arg1, vehicleReadRequest arg2) {
			this.readAsync(arg0, arg1, arg2, null);
		}

		public void readAsync(authenticationToken arg0, dealerId arg1, vehicleReadRequest arg2, object userState) {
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

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-vehicle", ResponseNamespace="http://www.dmotorworks.com/pip-vehicle", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public vehicleSaveResult update([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] vehicle arg2, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] fileType arg3, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool arg3Specified) {
			object[] results = this.Invoke("update", new object[] {
						arg0,
						arg1,
						arg2,
						arg3,
						arg3Specified});
			return ((vehicleSaveResult)(results[0]));
		}

		public System.IAsyncResult Beginupdate(authenticationToken arg0, dealerId arg1, vehicle arg2, fileType arg3, bool arg3Specified, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("update", new object[] {
						arg0,
						arg1,
						arg2,
						arg3,
						arg3Specified}, callback, asyncState);
		}

		public vehicleSaveResult Endupdate(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((vehicleSaveResult)(results[0]));
		}

		public void updateAsync(authenticationToken arg0, dealerId arg1, vehicle arg2, fileType arg3, bool arg3Specified) {
			this.updateAsync(arg0, arg1, arg2, arg3, arg3Specified, null);
		}

		public void updateAsync(authenticationToken arg0, dealerId arg1, vehicle arg2, fileType arg3, bool arg3Specified, object userState) {
			if ((this.updateOperationCompleted == null)) {
				this.updateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateOperationCompleted);
			}
			this.InvokeAsync("update", new object[] {
						arg0,
						arg1,
						arg2,
						arg3,
						arg3Specified}, this.updateOperationCompleted, userState);
		}

		private void OnupdateOperationCompleted(object arg) {
			if ((this.updateCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.updateCompleted(this, new updateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-vehicle", ResponseNamespace="http://www.dmotorworks.com/pip-vehicle", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public vehicleReadResult[] readBulk([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1, [System.Xml.Serialization.XmlElementAttribute("arg2", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] vehicleReadRequest[] arg2) {
			object[] results = this.Invoke("readBulk", new object[] {
						arg0,
						arg1,
						arg2});
			return ((vehicleReadResult[])(results[0]));
		}

		public System.IAsyncResult BeginreadBulk(authenticationToken arg0, dealerId arg1, vehicleReadRequest[] arg2, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("readBulk", new object[] {
						arg0,
						arg1,
						arg2}, callback, asyncState);
		}

		public vehicleReadResult[] EndreadBulk(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((vehicleReadResult[])(results[0]));
		}

		public void readBulkAsync(authenticationToken arg0, dealerId arg1, vehicleReadRequest[] arg2) {
			this.readBulkAsync(arg0, arg1, arg2, null);
		}

		public void readBulkAsync(authenticationToken arg0, dealerId arg1, vehicleReadRequest[] arg2, object userState) {
			if ((this.readBulkOperationCompleted == null)) {
				this.readBulkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnreadBulkOperationCompleted);
			}
			this.InvokeAsync("readBulk", new object[] {
						arg0,
						arg1,
						arg2}, this.readBulkOperationCompleted, userState);
		}

		private void OnreadBulkOperationCompleted(object arg) {
			if ((this.readBulkCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.readBulkCompleted(this, new readBulkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-vehicle", ResponseNamespace="http://www.dmotorworks.com/pip-vehicle", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public vehicleSaveResult[] insertBulk([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1, [System.Xml.Serialization.XmlElementAttribute("arg2", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] vehicle[] arg2, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] fileType arg3, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool arg3Specified) {
			object[] results = this.Invoke("insertBulk", new object[] {
						arg0,
						arg1,
						arg2,
						arg3,
						arg3Specified});
			return ((vehicleSaveResult[])(results[0]));
		}

		public System.IAsyncResult BegininsertBulk(authenticationToken arg0, dealerId arg1, vehicle[] arg2, fileType arg3, bool arg3Specified, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("insertBulk", new object[] {
						arg0,
						arg1,
						arg2,
						arg3,
						arg3Specified}, callback, asyncState);
		}

		public vehicleSaveResult[] EndinsertBulk(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((vehicleSaveResult[])(results[0]));
		}

		public void insertBulkAsync(authenticationToken arg0, dealerId arg1, vehicle[] arg2, fileType arg3, bool arg3Specified) {
			this.insertBulkAsync(arg0, arg1, arg2, arg3, arg3Specified, null);
		}

		public void insertBulkAsync(authenticationToken arg0, dealerId arg1, vehicle[] arg2, fileType arg3, bool arg3Specified, object userState) {
			if ((this.insertBulkOperationCompleted == null)) {
				this.insertBulkOperationCompleted = new System.Threading.SendOrPostCallback(this.OninsertBulkOperationCompleted);
			}
			this.InvokeAsync("insertBulk", new object[] {
						arg0,
						arg1,
						arg2,
						arg3,
						arg3Specified}, this.insertBulkOperationCompleted, userState);
		}

		private void OninsertBulkOperationCompleted(object arg) {
			if ((this.insertBulkCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.insertBulkCompleted(this, new insertBulkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-vehicle", ResponseNamespace="http://www.dmotorworks.com/pip-vehicle", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public vehicleSaveResult[] updateBulk([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1, [System.Xml.Serialization.XmlElementAttribute("arg2", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] vehicle[] arg2, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] fileType arg3, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool arg3Specified) {
			object[] results = this.Invoke("updateBulk", new object[] {
						arg0,
						arg1,
						arg2,
						arg3,
						arg3Specified});
			return ((vehicleSaveResult[])(results[0]));
		}

		public System.IAsyncResult BeginupdateBulk(authenticationToken arg0, dealerId arg1, vehicle[] arg2, fileType arg3, bool arg3Specified, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("updateBulk", new object[] {
						arg0,
						arg1,
						arg2,
						arg3,
						arg3Specified}, callback, asyncState);
		}

		public vehicleSaveResult[] EndupdateBulk(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((vehicleSaveResult[])(results[0]));
		}

		public void updateBulkAsync(authenticationToken arg0, dealerId arg1, vehicle[] arg2, fileType arg3, bool arg3Specified) {
			this.updateBulkAsync(arg0, arg1, arg2, arg3, arg3Specified, null);
		}

		public void updateBulkAsync(authenticationToken arg0, dealerId arg1, vehicle[] arg2, fileType arg3, bool arg3Specified, object userState) {
			if ((this.updateBulkOperationCompleted == null)) {
				this.updateBulkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateBulkOperationCompleted);
			}
			this.InvokeAsync("updateBulk", new object[] {
						arg0,
						arg1,
						arg2,
						arg3,
						arg3Specified}, this.updateBulkOperationCompleted, userState);
		}

		private void OnupdateBulkOperationCompleted(object arg) {
			if ((this.updateBulkCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.updateBulkCompleted(this, new updateBulkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-vehicle", ResponseNamespace="http://www.dmotorworks.com/pip-vehicle", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public makeModelResult[] getMakeModel([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1) {
			object[] results = this.Invoke("getMakeModel", new object[] {
						arg0,
						arg1});
			return ((makeModelResult[])(results[0]));
		}

		public System.IAsyncResult BegingetMakeModel(authenticationToken arg0, dealerId arg1, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("getMakeModel", new object[] {
						arg0,
						arg1}, callback, asyncState);
		}

		public makeModelResult[] EndgetMakeModel(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((makeModelResult[])(results[0]));
		}

		public void getMakeModelAsync(authenticationToken arg0, dealerId arg1) {
			this.getMakeModelAsync(arg0, arg1, null);
		}

		public void getMakeModelAsync(authenticationToken arg0, dealerId arg1, object userState) {
			if ((this.getMakeModelOperationCompleted == null)) {
				this.getMakeModelOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMakeModelOperationCompleted);
			}
			this.InvokeAsync("getMakeModel", new object[] {
						arg0,
						arg1}, this.getMakeModelOperationCompleted, userState);
		}

		private void OngetMakeModelOperationCompleted(object arg) {
			if ((this.getMakeModelCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getMakeModelCompleted(this, new getMakeModelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-vehicle", ResponseNamespace="http://www.dmotorworks.com/pip-vehicle", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public vinExplosionResult explodeVIN([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] vin arg2) {
			object[] results = this.Invoke("explodeVIN", new object[] {
						arg0,
						arg1,
						arg2});
			return ((vinExplosionResult)(results[0]));
		}

		public System.IAsyncResult BeginexplodeVIN(authenticationToken arg0, dealerId arg1, vin arg2, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("explodeVIN", new object[] {
						arg0,
						arg1,
						arg2}, callback, asyncState);
		}

		public vinExplosionResult EndexplodeVIN(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((vinExplosionResult)(results[0]));
		}

		public void explodeVINAsync(authenticationToken arg0, dealerId arg1, vin arg2) {
			this.explodeVINAsync(arg0, arg1, arg2, null);
		}

		public void explodeVINAsync(authenticationToken arg0, dealerId arg1, vin arg2, object userState) {
			if ((this.explodeVINOperationCompleted == null)) {
				this.explodeVINOperationCompleted = new System.Threading.SendOrPostCallback(this.OnexplodeVINOperationCompleted);
			}
			this.InvokeAsync("explodeVIN", new object[] {
						arg0,
						arg1,
						arg2}, this.explodeVINOperationCompleted, userState);
		}

		private void OnexplodeVINOperationCompleted(object arg) {
			if ((this.explodeVINCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.explodeVINCompleted(this, new explodeVINCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-vehicle", ResponseNamespace="http://www.dmotorworks.com/pip-vehicle", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public vehicleIdResult[] getVehIds([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] vin arg2) {
			object[] results = this.Invoke("getVehIds", new object[] {
						arg0,
						arg1,
						arg2});
			return ((vehicleIdResult[])(results[0]));
		}

		public System.IAsyncResult BegingetVehIds(authenticationToken arg0, dealerId arg1, vin arg2, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("getVehIds", new object[] {
						arg0,
						arg1,
						arg2}, callback, asyncState);
		}

		public vehicleIdResult[] EndgetVehIds(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((vehicleIdResult[])(results[0]));
		}

		public void getVehIdsAsync(authenticationToken arg0, dealerId arg1, vin arg2) {
			this.getVehIdsAsync(arg0, arg1, arg2, null);
		}

		public void getVehIdsAsync(authenticationToken arg0, dealerId arg1, vin arg2, object userState) {
			if ((this.getVehIdsOperationCompleted == null)) {
				this.getVehIdsOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVehIdsOperationCompleted);
			}
			this.InvokeAsync("getVehIds", new object[] {
						arg0,
						arg1,
						arg2}, this.getVehIdsOperationCompleted, userState);
		}

		private void OngetVehIdsOperationCompleted(object arg) {
			if ((this.getVehIdsCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getVehIdsCompleted(this, new getVehIdsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-vehicle", ResponseNamespace="http://www.dmotorworks.com/pip-vehicle", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public vehicleIdResult getVehId([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] vin arg2) {
			object[] results = this.Invoke("getVehId", new object[] {
						arg0,
						arg1,
						arg2});
			return ((vehicleIdResult)(results[0]));
		}

		public System.IAsyncResult BegingetVehId(authenticationToken arg0, dealerId arg1, vin arg2, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("getVehId", new object[] {
						arg0,
						arg1,
						arg2}, callback, asyncState);
		}

		public vehicleIdResult EndgetVehId(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((vehicleIdResult)(results[0]));
		}

		public void getVehIdAsync(authenticationToken arg0, dealerId arg1, vin arg2) {
			this.getVehIdAsync(arg0, arg1, arg2, null);
		}

		public void getVehIdAsync(authenticationToken arg0, dealerId arg1, vin arg2, object userState) {
			if ((this.getVehIdOperationCompleted == null)) {
				this.getVehIdOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVehIdOperationCompleted);
			}
			this.InvokeAsync("getVehId", new object[] {
						arg0,
						arg1,
						arg2}, this.getVehIdOperationCompleted, userState);
		}

		private void OngetVehIdOperationCompleted(object arg) {
			if ((this.getVehIdCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getVehIdCompleted(this, new getVehIdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-vehicle", ResponseNamespace="http://www.dmotorworks.com/pip-vehicle", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public vehicleIdResult[] getVehIdBulk([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1, [System.Xml.Serialization.XmlElementAttribute("arg2", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] vin[] arg2) {
			object[] results = this.Invoke("getVehIdBulk", new object[] {
						arg0,
						arg1,
						arg2});
			return ((vehicleIdResult[])(results[0]));
		}

		public System.IAsyncResult BegingetVehIdBulk(authenticationToken arg0, dealerId arg1, vin[] arg2, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("getVehIdBulk", new object[] {
						arg0,
						arg1,
						arg2}, callback, asyncState);
		}

		public vehicleIdResult[] EndgetVehIdBulk(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((vehicleIdResult[])(results[0]));
		}

		public void getVehIdBulkAsync(authenticationToken arg0, dealerId arg1, vin[] arg2) {
			this.getVehIdBulkAsync(arg0, arg1, arg2, null);
		}

		public void getVehIdBulkAsync(authenticationToken arg0, dealerId arg1, vin[] arg2, object userState) {
			if ((this.getVehIdBulkOperationCompleted == null)) {
				this.getVehIdBulkOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetVehIdBulkOperationCompleted);
			}
			this.InvokeAsync("getVehIdBulk", new object[] {
						arg0,
						arg1,
						arg2}, this.getVehIdBulkOperationCompleted, userState);
		}

		private void OngetVehIdBulkOperationCompleted(object arg) {
			if ((this.getVehIdBulkCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getVehIdBulkCompleted(this, new getVehIdBulkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://www.dmotorworks.com/pip-vehicle", ResponseNamespace="http://www.dmotorworks.com/pip-vehicle", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public coaResult[] getCOA([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] authenticationToken arg0, [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] dealerId arg1) {
			object[] results = this.Invoke("getCOA", new object[] {
						arg0,
						arg1});
			return ((coaResult[])(results[0]));
		}

		public System.IAsyncResult BegingetCOA(authenticationToken arg0, dealerId arg1, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("getCOA", new object[] {
						arg0,
						arg1}, callback, asyncState);
		}

		public coaResult[] EndgetCOA(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((coaResult[])(results[0]));
		}

		public void getCOAAsync(authenticationToken arg0, dealerId arg1) {
			this.getCOAAsync(arg0, arg1, null);
		}

		public void getCOAAsync(authenticationToken arg0, dealerId arg1, object userState) {
			if ((this.getCOAOperationCompleted == null)) {
				this.getCOAOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCOAOperationCompleted);
			}
			this.InvokeAsync("getCOA", new object[] {
						arg0,
						arg1}, this.getCOAOperationCompleted, userState);
		}

		private void OngetCOAOperationCompleted(object arg) {
			if ((this.getCOACompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getCOACompleted(this, new getCOACompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		public new void CancelAsync(object userState) {
			base.CancelAsync(userState);
		}
	}
}

#pragma warning restore 1591
