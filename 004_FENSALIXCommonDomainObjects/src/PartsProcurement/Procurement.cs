/*
 * Wraps a SOAP endpoint for quote and purchase-order operations in a client proxy, and adds typed
 * event-args classes that carry the results of asynchronous calls. Each operation is offered three
 * ways: a blocking call through Invoke, a Begin/End pair over BeginInvoke and EndInvoke, and
 * xxxAsync methods. The xxxAsync methods run through InvokeAsync, and their completion callback
 * turns the base class's InvokeCompletedEventArgs into a typed args object and raises the matching
 * Completed event. The synchronous methods, the End methods and the shown Result properties all
 * read the response from the first slot of the object array the base class returns. The Security
 * property is state shared by every call on an instance, and it is sent as a SOAP header only on
 * the operations marked to carry it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace FENSALIX.Common.DomainObjects.PartsProcurement
{
    /// <summary>
    /// XmlInclude registers ProcurementRequest with the XmlSerializer so objects of that type can
    /// be written where a more general type is declared. The binding attribute ties these
    /// operations to the named WSDL binding in the service namespace. DebuggerStepThrough makes the
    /// debugger step over these members instead of into them.
    /// </summary>
    [XmlInclude(typeof(ProcurementRequest))]
    [WebServiceBindingAttribute(Name = "ProcurementServicesBinding", Namespace = "http://services.partsportal.example/SOA/ProcurementServices")]
    [DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [DesignerCategoryAttribute("code")]
    public class ProcurementServiceProxy : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <summary>
        /// Completion callbacks, one per operation. Each is created on the first xxxAsync call of
        /// its operation and reused afterwards, and each points at the matching private
        /// On...OperationCompleted method.
        /// </summary>
        private System.Threading.SendOrPostCallback getQuoteStatusOperationCompleted;

        private System.Threading.SendOrPostCallback createNewPOOperationCompleted;

        private System.Threading.SendOrPostCallback searchPOOperationCompleted;

        private System.Threading.SendOrPostCallback retryOldPOOperationCompleted;

        private System.Threading.SendOrPostCallback getPOStatusOperationCompleted;

        private System.Threading.SendOrPostCallback createNewRFQuoteOperationCompleted;

        private System.Threading.SendOrPostCallback searchQuoteOperationCompleted;

        private System.Threading.SendOrPostCallback submitDataValidationResultOperationCompleted;

        /// <summary>
        /// This is the SOAP header named by [SoapHeader("Security")], and the attribute finds the
        /// property by that name, so renaming it breaks the header mapping. Only getQuoteStatus,
        /// createNewPO, createNewRFQuote and searchQuote carry it. Because it is instance state,
        /// every call on one proxy sends whatever value it holds at send time.
        /// </summary>
        public SecuritySoapHeader Security { get; set; }

        /// <summary>
        /// Sets no endpoint, so the caller must assign Url before the first operation is invoked.
        /// </summary>
        public ProcurementServiceProxy()
        {
        }

        /// <summary>
        /// Stores the endpoint address, and every operation on this instance posts to it.
        /// </summary>
        public ProcurementServiceProxy(String url)
        {
            this.Url = url;
        }

        /// <summary>
        /// Each Completed event fires once per xxxAsync call of its operation, from the matching
        /// On...OperationCompleted method. If no handler is attached when the call finishes, both
        /// the result and any error are dropped.
        /// </summary>
        public event getQuoteStatusCompletedEventHandler getQuoteStatusCompleted;

        public event createNewPOCompletedEventHandler createNewPOCompleted;

        public event searchPOCompletedEventHandler searchPOCompleted;

        public event retryOldPOCompletedEventHandler retryOldPOCompleted;

        public event getPOStatusCompletedEventHandler getPOStatusCompleted;

        public event createNewRFQuoteCompletedEventHandler createNewRFQuoteCompleted;

        public event searchQuoteCompletedEventHandler searchQuoteCompleted;

        public event submitDataValidationResultCompletedEventHandler submitDataValidationResultCompleted;

        /// <summary>
        /// Document style with literal use and bare parameters means the request object itself
        /// becomes the SOAP body element. That element is named after the parameter
        /// (QuoteStatusRequest) in the service namespace, and the reply is read from a
        /// QuoteStatusResponse element. Renaming the parameter therefore changes the element sent
        /// on the wire.
        /// </summary>
        [SoapHeader("Security")]
        [SoapDocumentMethod("getQuoteStatus", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("QuoteStatusResponse", Namespace = "http://services.partsportal.example/ProcurementServices/ws")]
        public QuoteStatusResponse getQuoteStatus([XmlElement(Namespace = "http://services.partsportal.example/ProcurementServices/ws")] QuoteStatusRequest QuoteStatusRequest)
        {
            // The string is the C# method name, not the SOAP action. The base class uses it to
            // find this method and read its attributes, which define the message shape, so it must
            // match the method name exactly.
            object[] results = this.Invoke("getQuoteStatus", new object[] {QuoteStatusRequest});
            // results[0] holds the deserialized reply. A SOAP fault or transport failure throws
            // out of Invoke, so this cast is reached only after a reply has been read.
            return ((QuoteStatusResponse)(results[0]));
        }

        /// <summary>
        /// The callback runs when the reply arrives, and asyncState comes back as
        /// IAsyncResult.AsyncState for the caller's own bookkeeping.
        /// </summary>
        public System.IAsyncResult BegingetQuoteStatus(QuoteStatusRequest QuoteStatusRequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("getQuoteStatus", new object[] {QuoteStatusRequest}, callback, asyncState);
        }

        /// <summary>
        /// Takes the IAsyncResult returned by BegingetQuoteStatus on this proxy. It blocks if the
        /// call is still running, and it rethrows any failure of the call before the cast.
        /// </summary>
        public QuoteStatusResponse EndgetQuoteStatus(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((QuoteStatusResponse)(results[0]));
        }

        /// <summary>
        /// Passes a null userState, so the Completed event reports UserState as null and this call
        /// cannot be told apart from other calls started with null.
        /// </summary>
        public void getQuoteStatusAsync(QuoteStatusRequest QuoteStatusRequest)
        {
            this.getQuoteStatusAsync(QuoteStatusRequest, null);
        }

        /// <summary>
        /// InvokeAsync captures the caller's synchronization context. The completion callback and
        /// the getQuoteStatusCompleted event are then posted back to that context, for example a UI
        /// thread, instead of running on a network thread.
        /// </summary>
        public void getQuoteStatusAsync(QuoteStatusRequest QuoteStatusRequest, object userState)
        {
            // Creating the delegate lazily keeps one delegate per operation for the life of the
            // proxy instead of allocating one per call.
            if ((this.getQuoteStatusOperationCompleted == null))
            {
                this.getQuoteStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetQuoteStatusOperationCompleted);
            }
            this.InvokeAsync("getQuoteStatus", new object[] {QuoteStatusRequest}, this.getQuoteStatusOperationCompleted, userState);
        }

        /// <summary>
        /// The argument arrives as a plain object because SendOrPostCallback takes a single object
        /// parameter. It is always the InvokeCompletedEventArgs built by the base class.
        /// </summary>
        private void OngetQuoteStatusOperationCompleted(object arg)
        {
            // The check comes before any work, so nothing is built when no handler is listening.
            if ((this.getQuoteStatusCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies Results, Error, Cancelled and UserState into the typed args. Reading
                // Result on those args rethrows the failure or reports the cancellation instead of
                // returning a value.
                this.getQuoteStatusCompleted(this, new getQuoteStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The SOAP action NewPO differs from the method name createNewPO. The action goes into the
        /// SOAPAction header, while the method name is what the Invoke calls below use to find this
        /// method.
        /// </summary>
        [SoapDocumentMethod("NewPO", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [SoapHeader("Security")]
        [return: XmlElement("NewPOResponse", Namespace = "http://services.partsportal.example/ProcurementServices/ws")]
        public NewPOResponse createNewPO([XmlElement(Namespace = "http://services.partsportal.example/ProcurementServices/ws")] NewPORequest NewPORequest)
        {
            // The lookup key is the C# name createNewPO, not the action NewPO.
            object[] results = this.Invoke("createNewPO", new object[] {NewPORequest});
            return ((NewPOResponse)(results[0]));
        }

        public System.IAsyncResult BegincreateNewPO(NewPORequest NewPORequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("createNewPO", new object[] {NewPORequest}, callback, asyncState);
        }

        public NewPOResponse EndcreateNewPO(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((NewPOResponse)(results[0]));
        }

        public void createNewPOAsync(NewPORequest NewPORequest)
        {
            this.createNewPOAsync(NewPORequest, null);
        }

        /// <summary>
        /// Follows the same flow as getQuoteStatusAsync: its completion reaches
        /// createNewPOCompleted through OncreateNewPOOperationCompleted and is posted to the
        /// captured context.
        /// </summary>
        public void createNewPOAsync(NewPORequest NewPORequest, object userState)
        {
            if ((this.createNewPOOperationCompleted == null))
            {
                this.createNewPOOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateNewPOOperationCompleted);
            }
            this.InvokeAsync("createNewPO", new object[] {NewPORequest}, this.createNewPOOperationCompleted, userState);
        }

        /// <summary>
        /// Builds createNewPOCompletedEventArgs only when createNewPOCompleted has a handler.
        /// </summary>
        private void OncreateNewPOOperationCompleted(object arg)
        {
            if ((this.createNewPOCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createNewPOCompleted(this, new createNewPOCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// There is no SoapHeader attribute here, so searchPO never sends the Security header, even
        /// when the property is set.
        /// </summary>
        [SoapDocumentMethod("searchPO", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("SearchPOResponse", Namespace = "http://services.partsportal.example/ProcurementServices/ws")]
        public SearchPOResponse searchPO([XmlElement(Namespace = "http://services.partsportal.example/ProcurementServices/ws")] SearchPORequest SearchPORequest)
        {
            // The request element is named SearchPORequest after the parameter, and the reply is
            // cast to SearchPOResponse.
            object[] results = this.Invoke("searchPO", new object[] {SearchPORequest});
            return ((SearchPOResponse)(results[0]));
        }

        public System.IAsyncResult BeginsearchPO(SearchPORequest SearchPORequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("searchPO", new object[] {SearchPORequest}, callback, asyncState);
        }

        /// <summary>
        /// The IAsyncResult must come from BeginsearchPO. Passing one from another operation's
        /// Begin method would lead the cast to meet a different response type.
        /// </summary>
        public SearchPOResponse EndsearchPO(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((SearchPOResponse)(results[0]));
        }

        public void searchPOAsync(SearchPORequest SearchPORequest)
        {
            this.searchPOAsync(SearchPORequest, null);
        }

        /// <summary>
        /// Reuses the cached searchPOOperationCompleted delegate after the first call.
        /// </summary>
        public void searchPOAsync(SearchPORequest SearchPORequest, object userState)
        {
            if ((this.searchPOOperationCompleted == null))
            {
                this.searchPOOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsearchPOOperationCompleted);
            }
            this.InvokeAsync("searchPO", new object[] {SearchPORequest}, this.searchPOOperationCompleted, userState);
        }

        private void OnsearchPOOperationCompleted(object arg)
        {
            if ((this.searchPOCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.searchPOCompleted(this, new searchPOCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The action is RetryOldPO while the method name is retryOldPO. Like searchPO, it carries
        /// no Security header, and its request element is named PORetryRequest after the parameter.
        /// </summary>
        [SoapDocumentMethod("RetryOldPO", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("PORetryResponse", Namespace = "http://services.partsportal.example/ProcurementServices/ws")]
        public PORetryResponse retryOldPO([XmlElement(Namespace = "http://services.partsportal.example/ProcurementServices/ws")] PORetryRequest PORetryRequest)
        {
            object[] results = this.Invoke("retryOldPO", new object[] {PORetryRequest});
            return ((PORetryResponse)(results[0]));
        }

        public System.IAsyncResult BeginretryOldPO(PORetryRequest PORetryRequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("retryOldPO", new object[] {PORetryRequest}, callback, asyncState);
        }

        /// <summary>
        /// Waits for the retryOldPO call if it is unfinished, then returns the PORetryResponse from
        /// slot 0.
        /// </summary>
        public PORetryResponse EndretryOldPO(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((PORetryResponse)(results[0]));
        }

        public void retryOldPOAsync(PORetryRequest PORetryRequest)
        {
            this.retryOldPOAsync(PORetryRequest, null);
        }

        /// <summary>
        /// The userState given here is the key that CancelAsync accepts to cancel this particular
        /// call.
        /// </summary>
        public void retryOldPOAsync(PORetryRequest PORetryRequest, object userState)
        {
            if ((this.retryOldPOOperationCompleted == null))
            {
                this.retryOldPOOperationCompleted = new System.Threading.SendOrPostCallback(this.OnretryOldPOOperationCompleted);
            }
            this.InvokeAsync("retryOldPO", new object[] {PORetryRequest}, this.retryOldPOOperationCompleted, userState);
        }

        private void OnretryOldPOOperationCompleted(object arg)
        {
            if ((this.retryOldPOCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.retryOldPOCompleted(this, new retryOldPOCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// getPOStatus is also sent without the Security header, and its reply is read from a
        /// POStatusResponse element.
        /// </summary>
        [SoapDocumentMethod("getPOStatus", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("POStatusResponse", Namespace = "http://services.partsportal.example/ProcurementServices/ws")]
        public POStatusResponse getPOStatus([XmlElement(Namespace = "http://services.partsportal.example/ProcurementServices/ws")] POStatusRequest POStatusRequest)
        {
            object[] results = this.Invoke("getPOStatus", new object[] {POStatusRequest});
            return ((POStatusResponse)(results[0]));
        }

        public System.IAsyncResult BegingetPOStatus(POStatusRequest POStatusRequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("getPOStatus", new object[] {POStatusRequest}, callback, asyncState);
        }

        public POStatusResponse EndgetPOStatus(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((POStatusResponse)(results[0]));
        }

        public void getPOStatusAsync(POStatusRequest POStatusRequest)
        {
            this.getPOStatusAsync(POStatusRequest, null);
        }

        /// <summary>
        /// Completion is reported through getPOStatusCompleted on the captured synchronization
        /// context.
        /// </summary>
        public void getPOStatusAsync(POStatusRequest POStatusRequest, object userState)
        {
            if ((this.getPOStatusOperationCompleted == null))
            {
                this.getPOStatusOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPOStatusOperationCompleted);
            }
            this.InvokeAsync("getPOStatus", new object[] {POStatusRequest}, this.getPOStatusOperationCompleted, userState);
        }

        private void OngetPOStatusOperationCompleted(object arg)
        {
            if ((this.getPOStatusCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPOStatusCompleted(this, new getPOStatusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This operation sends the Security header. The action NewRFQuote maps to the method
        /// createNewRFQuote, whose request and reply elements are NewQuoteRequest and
        /// NewQuoteResponse.
        /// </summary>
        [SoapHeader("Security")]
        [SoapDocumentMethod("NewRFQuote", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("NewQuoteResponse", Namespace = "http://services.partsportal.example/ProcurementServices/ws")]
        public NewQuoteResponse createNewRFQuote([XmlElement(Namespace = "http://services.partsportal.example/ProcurementServices/ws")] NewQuoteRequest NewQuoteRequest)
        {
            // Invoke is keyed by createNewRFQuote, the C# method name, not by the NewRFQuote
            // action.
            object[] results = this.Invoke("createNewRFQuote", new object[] {NewQuoteRequest});
            return ((NewQuoteResponse)(results[0]));
        }

        public System.IAsyncResult BegincreateNewRFQuote(NewQuoteRequest NewQuoteRequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("createNewRFQuote", new object[] {NewQuoteRequest}, callback, asyncState);
        }

        public NewQuoteResponse EndcreateNewRFQuote(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((NewQuoteResponse)(results[0]));
        }

        public void createNewRFQuoteAsync(NewQuoteRequest NewQuoteRequest)
        {
            this.createNewRFQuoteAsync(NewQuoteRequest, null);
        }

        /// <summary>
        /// The event is createNewRFQuoteCompleted, raised through
        /// OncreateNewRFQuoteOperationCompleted.
        /// </summary>
        public void createNewRFQuoteAsync(NewQuoteRequest NewQuoteRequest, object userState)
        {
            if ((this.createNewRFQuoteOperationCompleted == null))
            {
                this.createNewRFQuoteOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateNewRFQuoteOperationCompleted);
            }
            this.InvokeAsync("createNewRFQuote", new object[] {NewQuoteRequest}, this.createNewRFQuoteOperationCompleted, userState);
        }

        private void OncreateNewRFQuoteOperationCompleted(object arg)
        {
            if ((this.createNewRFQuoteCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.createNewRFQuoteCompleted(this, new createNewRFQuoteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// searchQuote sends the Security header, unlike searchPO, so an unset Security property
        /// leaves the header out of this request.
        /// </summary>
        [SoapHeader("Security")]
        [SoapDocumentMethod("searchQuote", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElement("SearchQuoteResponse", Namespace = "http://services.partsportal.example/ProcurementServices/ws")]
        public SearchQuoteResponse searchQuote([XmlElement(Namespace = "http://services.partsportal.example/ProcurementServices/ws")] SearchQuoteRequest SearchQuoteRequest)
        {
            object[] results = this.Invoke("searchQuote", new object[] {SearchQuoteRequest});
            return ((SearchQuoteResponse)(results[0]));
        }

        public System.IAsyncResult BeginsearchQuote(SearchQuoteRequest SearchQuoteRequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("searchQuote", new object[] {SearchQuoteRequest}, callback, asyncState);
        }

        public SearchQuoteResponse EndsearchQuote(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((SearchQuoteResponse)(results[0]));
        }

        public void searchQuoteAsync(SearchQuoteRequest SearchQuoteRequest)
        {
            this.searchQuoteAsync(SearchQuoteRequest, null);
        }

        /// <summary>
        /// Uses the same lazy delegate and InvokeAsync flow as the other operations, with results
        /// delivered to searchQuoteCompleted.
        /// </summary>
        public void searchQuoteAsync(SearchQuoteRequest SearchQuoteRequest, object userState)
        {
            if ((this.searchQuoteOperationCompleted == null))
            {
                this.searchQuoteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsearchQuoteOperationCompleted);
            }
            this.InvokeAsync("searchQuote", new object[] {SearchQuoteRequest}, this.searchQuoteOperationCompleted, userState);
        }

        private void OnsearchQuoteOperationCompleted(object arg)
        {
            if ((this.searchQuoteCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.searchQuoteCompleted(this, new searchQuoteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The request element takes its name, endUserDataProcessingDetailsRequest, from the
        /// parameter even though the parameter's type is EndUserDataValidationDetails. The reply
        /// element endUserDataProcessingDetailsResponse is deserialized as ProcurementResponse, and
        /// no Security header is sent.
        /// </summary>
        [SoapDocumentMethod("SubmitDataValidationResult", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return:
            XmlElement("endUserDataProcessingDetailsResponse", Namespace = "http://services.partsportal.example/ProcurementServices/ws")]
        public ProcurementResponse submitDataValidationResult([XmlElement(Namespace = "http://services.partsportal.example/ProcurementServices/ws")] EndUserDataValidationDetails endUserDataProcessingDetailsRequest)
        {
            // The method is looked up by its C# name submitDataValidationResult, not by the action
            // string SubmitDataValidationResult.
            object[] results = this.Invoke("submitDataValidationResult", new object[] {endUserDataProcessingDetailsRequest});
            return ((ProcurementResponse)(results[0]));
        }

        public System.IAsyncResult BeginsubmitDataValidationResult(EndUserDataValidationDetails endUserDataProcessingDetailsRequest, System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("submitDataValidationResult", new object[] {endUserDataProcessingDetailsRequest}, callback, asyncState);
        }

        /// <summary>
        /// Returns the ProcurementResponse from slot 0 once the call started by
        /// BeginsubmitDataValidationResult has finished.
        /// </summary>
        public ProcurementResponse EndsubmitDataValidationResult(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((ProcurementResponse)(results[0]));
        }

        public void submitDataValidationResultAsync(EndUserDataValidationDetails endUserDataProcessingDetailsRequest)
        {
            this.submitDataValidationResultAsync(endUserDataProcessingDetailsRequest, null);
        }

        /// <summary>
        /// Starts the call and returns at once. The outcome arrives later through
        /// submitDataValidationResultCompleted.
        /// </summary>
        public void submitDataValidationResultAsync(EndUserDataValidationDetails endUserDataProcessingDetailsRequest, object userState)
        {
            if ((this.submitDataValidationResultOperationCompleted == null))
            {
                this.submitDataValidationResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubmitDataValidationResultOperationCompleted);
            }
            this.InvokeAsync("submitDataValidationResult", new object[] {endUserDataProcessingDetailsRequest}, this.submitDataValidationResultOperationCompleted, userState);
        }

        /// <summary>
        /// Raises submitDataValidationResultCompleted with typed args built from the base class
        /// args, and does so only when a handler is attached.
        /// </summary>
        private void OnsubmitDataValidationResultOperationCompleted(object arg)
        {
            if ((this.submitDataValidationResultCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.submitDataValidationResultCompleted(this, new submitDataValidationResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Hides the base CancelAsync with new but only forwards to it. Pass the same userState
        /// object given to an xxxAsync call to cancel that call, and its Completed event then
        /// reports Cancelled.
        /// </summary>
        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }
    }

    /// <summary>
    /// Typed completion data for getQuoteStatusAsync. The constructor is internal, so code outside
    /// this assembly only receives these args from the event and never creates them.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class getQuoteStatusCompletedEventArgs : AsyncCompletedEventArgs
    {
        /// <summary>
        /// Raw result array from the base class. Element 0 is the response, and it is not read
        /// until Result is accessed.
        /// </summary>
        private object[] results;

        /// <summary>
        /// exception, cancelled and userState go to AsyncCompletedEventArgs, which exposes them as
        /// Error, Cancelled and UserState.
        /// </summary>
        internal getQuoteStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public QuoteStatusResponse Result
        {
            get
            {
                // Throws a TargetInvocationException wrapping Error if the call failed, or an
                // InvalidOperationException if it was cancelled. The cast below therefore runs
                // only after a successful reply.
                this.RaiseExceptionIfNecessary();
                return ((QuoteStatusResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Same shape as getQuoteStatusCompletedEventArgs, for createNewPOAsync. Its Result yields a
    /// NewPOResponse.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class createNewPOCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal createNewPOCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public NewPOResponse Result
        {
            get
            {
                // On failure or cancellation this throws instead of returning, so check Error and
                // Cancelled first if an exception is unwanted.
                this.RaiseExceptionIfNecessary();
                return ((NewPOResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion data for searchPOAsync. Its Result casts slot 0 to SearchPOResponse after the
    /// same error and cancellation check.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class searchPOCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal searchPOCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public SearchPOResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((SearchPOResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion data for retryOldPOAsync, holding the raw results until Result is read as a
    /// PORetryResponse.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class retryOldPOCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal retryOldPOCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public PORetryResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((PORetryResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion data for getPOStatusAsync. UserState identifies which call finished when several
    /// are outstanding with distinct state objects.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class getPOStatusCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal getPOStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public POStatusResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((POStatusResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion data for createNewRFQuoteAsync. Its Result yields a NewQuoteResponse only when
    /// Error is null and Cancelled is false.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class createNewRFQuoteCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal createNewRFQuoteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public NewQuoteResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((NewQuoteResponse)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// Completion data for searchQuoteAsync. As with the other wrappers, read Result only after
    /// checking Error and Cancelled, or inside a try, because it throws on failure.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class searchQuoteCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;

        internal searchQuoteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public SearchQuoteResponse Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                // The cast assumes slot 0 holds a SearchQuoteResponse, which is what searchQuote's
                // return element deserializes to.
                return ((SearchQuoteResponse)(this.results[0]));
            }
        }
    }
}
