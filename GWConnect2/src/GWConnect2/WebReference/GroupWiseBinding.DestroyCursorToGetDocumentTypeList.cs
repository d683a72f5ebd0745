/*
 * Client-side SOAP members that each send one request object to the service and hand back its
 * typed response. Operations follow one pattern: a blocking method passes the request to
 * SoapHttpClientProtocol.Invoke and casts element 0 of the returned array; an Async pair starts
 * the same call through InvokeAsync without blocking; and a private completion method receives the
 * outcome later. The completion callbacks are built on first async use and cached in per-operation
 * fields, so every later call reuses them. Each completion method repacks the library's
 * InvokeCompletedEventArgs into operation-specific event arguments and passes them to a
 * per-operation field, or drops them when that field is null. Each blocking method is marked to
 * carry the class's session and gwTrace members as SOAP headers.
 */
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace GWConnect2.WebReference
{
    public partial class GroupWiseBinding : SoapHttpClientProtocol
    {

        /// <summary>
        /// Receives the outcome of a delegateRequest call that was started through InvokeAsync,
        /// arriving as an untyped object, and converts it into delegateRequestCompletedEventArgs
        /// before raising it.
        /// </summary>
        private void OndelegateRequestOperationCompleted(object arg) {
            // When ex is null the finished call's results, error and cancel flag are discarded
            // without being read, so a failed call with no listener goes unnoticed rather than
            // throwing.
            if ((this.ex != null)) {
                // The cast relies on SoapHttpClientProtocol passing InvokeCompletedEventArgs to
                // the SendOrPostCallback given to InvokeAsync; any other argument type would throw
                // InvalidCastException here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // All four values pass through unchanged, so the listener sees exactly the Error,
                // Cancelled flag and UserState the transport produced, with this proxy as the
                // sender.
                this.ex(this, new delegateRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The two SoapHeader attributes name members of this class whose current values are
        /// written into the request envelope as headers (direction In by default), so they must be
        /// set before calling. Literal use with Bare parameter style puts the request object
        /// directly in the body as its own element, with no wrapper element named after the method.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("destroyCursorRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("destroyCursorResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public destroyCursorResponse destroyCursorRequest([System.Xml.Serialization.XmlElementAttribute("destroyCursorRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] destroyCursorRequest destroyCursorRequest1) {
            // Invoke serializes destroyCursorRequest1, sends it and blocks until the reply
            // arrives; a SOAP fault comes back as a SoapException and a transport failure as a
            // WebException, so no value is returned in those cases. Invoke treats its first
            // argument as the name of a method on this class whose attributes drive serialization,
            // so whatever eRBOVaylL(6122) returns has to match such a method.
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 6122), new object[] {
                        destroyCursorRequest1});
            // With one bare return element the deserialized response is the only entry, at index 0
            // of results.
            return ((destroyCursorResponse)(results[0]));
        }

        /// <summary>
        /// Shorthand overload: destroyCursorRequestAsync(req) becomes
        /// destroyCursorRequestAsync(req, null), so the completed arguments later report UserState
        /// as null.
        /// </summary>
        public void destroyCursorRequestAsync(destroyCursorRequest destroyCursorRequest1) {
            this.destroyCursorRequestAsync(destroyCursorRequest1, null);
        }

        /// <summary>
        /// Returns as soon as the call is queued; network or SOAP failures do not throw here but
        /// arrive later in the Error property handed to OndestroyCursorRequestOperationCompleted.
        /// </summary>
        public void destroyCursorRequestAsync(destroyCursorRequest destroyCursorRequest1, object userState) {
            // Built lazily: the first async call creates the delegate and stores it, and every
            // later call finds the field set and reuses the same instance.
            if ((this.destroyCursorRequestOperationCompleted == null)) {
                this.destroyCursorRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OndestroyCursorRequestOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context when the call starts, so
            // the completion method later runs on that context (on a UI thread, the UI thread)
            // instead of an arbitrary pool thread. userState travels with the call untouched and
            // comes back in UserState, which lets a caller tell overlapping calls apart.
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 6166), new object[] {
                        destroyCursorRequest1}, this.destroyCursorRequestOperationCompleted, userState);
        }

        /// <summary>
        /// Completion target cached in destroyCursorRequestOperationCompleted; it builds
        /// destroyCursorRequestCompletedEventArgs from the library's arguments and raises them
        /// through ey.
        /// </summary>
        private void OndestroyCursorRequestOperationCompleted(object arg) {
            // Without a handler in ey the completed destroyCursor call is silently dropped.
            if ((this.ey != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the typed arguments in
                // that order; a cancelled or failed call still reaches the handler, which must
                // inspect Error and Cancelled itself.
                this.ey(this, new destroyCursorRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same envelope shape as the other operations: executeRuleRequest is both the SOAPAction
        /// value and the body element name, and the reply is read from the executeRuleResponse
        /// element in the same namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("executeRuleRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("executeRuleResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public executeRuleResponse executeRuleRequest([System.Xml.Serialization.XmlElementAttribute("executeRuleRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] executeRuleRequest executeRuleRequest1) {
            // Blocks the calling thread for the full round trip; the single request object is
            // wrapped in a one-element array because Invoke takes its parameters positionally.
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 6210), new object[] {
                        executeRuleRequest1});
            // The response element deserializes into results[0]; exceptions from Invoke propagate
            // before this cast is reached.
            return ((executeRuleResponse)(results[0]));
        }

        /// <summary>
        /// Passing null as userState means several concurrent executeRule calls cannot be told
        /// apart by UserState in their completed events.
        /// </summary>
        public void executeRuleRequestAsync(executeRuleRequest executeRuleRequest1) {
            this.executeRuleRequestAsync(executeRuleRequest1, null);
        }

        /// <summary>
        /// Non-blocking form of executeRuleRequest; the outcome is delivered only through
        /// OnexecuteRuleRequestOperationCompleted.
        /// </summary>
        public void executeRuleRequestAsync(executeRuleRequest executeRuleRequest1, object userState) {
            // First async executeRule call creates the SendOrPostCallback; a second call sees a
            // non-null field and reuses that delegate.
            if ((this.executeRuleRequestOperationCompleted == null)) {
                this.executeRuleRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnexecuteRuleRequestOperationCompleted);
            }
            // The callback passed here is the cached field, not a fresh delegate, so all
            // executeRule completions route through the same method.
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 6250), new object[] {
                        executeRuleRequest1}, this.executeRuleRequestOperationCompleted, userState);
        }

        /// <summary>
        /// Turns the library's completion arguments into executeRuleRequestCompletedEventArgs and
        /// raises them through ez.
        /// </summary>
        private void OnexecuteRuleRequestOperationCompleted(object arg) {
            // A null ez leaves the finished executeRule call unreported.
            if ((this.ez != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments carry the raw Results array; the response object is its
                // element 0, matching what the blocking method returns.
                this.ez(this, new executeRuleRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// forwardRequest is sent with the session and gwTrace headers and bare literal
        /// serialization, like its neighbours.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("forwardRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("forwardResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public forwardResponse forwardRequest([System.Xml.Serialization.XmlElementAttribute("forwardRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] forwardRequest forwardRequest1) {
            // The request body element is forwardRequest in the methods namespace, taken from the
            // parameter's XmlElement attribute.
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 6290), new object[] {
                        forwardRequest1});
            // Casts the one returned element to forwardResponse, mirroring the return attribute
            // above.
            return ((forwardResponse)(results[0]));
        }

        /// <summary>
        /// Delegates to the two-argument overload with a null user state.
        /// </summary>
        public void forwardRequestAsync(forwardRequest forwardRequest1) {
            this.forwardRequestAsync(forwardRequest1, null);
        }

        /// <summary>
        /// Starts forwardRequest asynchronously; results come back through
        /// OnforwardRequestOperationCompleted on the captured context.
        /// </summary>
        public void forwardRequestAsync(forwardRequest forwardRequest1, object userState) {
            // Lazy, one-time creation of the forward completion callback.
            if ((this.forwardRequestOperationCompleted == null)) {
                this.forwardRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnforwardRequestOperationCompleted);
            }
            // userState passes through InvokeAsync unchanged and reappears as UserState on
            // forwardRequestCompletedEventArgs.
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 6322), new object[] {
                        forwardRequest1}, this.forwardRequestOperationCompleted, userState);
        }

        /// <summary>
        /// Completion method for forwardRequest; raises forwardRequestCompletedEventArgs through fa
        /// when it is set.
        /// </summary>
        private void OnforwardRequestOperationCompleted(object arg) {
            // If fa is null the forward result, including any error, is discarded.
            if ((this.fa != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error is forwarded as an object rather than thrown, so a failed forward reaches
                // the handler as a normal event.
                this.fa(this, new forwardRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// getAccountListRequest follows the same bare document/literal shape, with both headers
        /// attached to the outgoing envelope.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getAccountListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [return: System.Xml.Serialization.XmlElementAttribute("getAccountListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getAccountListResponse getAccountListRequest([System.Xml.Serialization.XmlElementAttribute("getAccountListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getAccountListRequest getAccountListRequest1) {
            // Synchronous round trip for the account list; the caller's thread waits until the
            // reply is deserialized or an exception is thrown.
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 6354), new object[] {
                        getAccountListRequest1});
            // The account list response is the only returned element, at index 0.
            return ((getAccountListResponse)(results[0]));
        }

        /// <summary>
        /// Null user state overload for getAccountListRequestAsync.
        /// </summary>
        public void getAccountListRequestAsync(getAccountListRequest getAccountListRequest1) {
            this.getAccountListRequestAsync(getAccountListRequest1, null);
        }

        /// <summary>
        /// Queues the account list request and returns immediately; failures surface later as Error
        /// on the completed arguments.
        /// </summary>
        public void getAccountListRequestAsync(getAccountListRequest getAccountListRequest1, object userState) {
            // The account list callback is allocated once, on the first async call, and kept in
            // the field.
            if ((this.getAccountListRequestOperationCompleted == null)) {
                this.getAccountListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAccountListRequestOperationCompleted);
            }
            // The cached callback and userState go to InvokeAsync together so the completion can
            // be matched to this request.
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 6400), new object[] {
                        getAccountListRequest1}, this.getAccountListRequestOperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the account list outcome in getAccountListRequestCompletedEventArgs and raises it
        /// through fb.
        /// </summary>
        private void OngetAccountListRequestOperationCompleted(object arg) {
            // Nothing is raised when fb is null.
            if ((this.fb != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender passed to the handler is this proxy instance, so one handler can
                // serve several proxies.
                this.fb(this, new getAccountListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Address book list request and response elements share the methods namespace; the
        /// SOAPAction value equals the request element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getAddressBookListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [return: System.Xml.Serialization.XmlElementAttribute("getAddressBookListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getAddressBookListResponse getAddressBookListRequest([System.Xml.Serialization.XmlElementAttribute("getAddressBookListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getAddressBookListRequest getAddressBookListRequest1) {
            // Blocks until the address book list reply arrives; a fault throws instead of
            // returning.
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 6446), new object[] {
                        getAddressBookListRequest1});
            // Returns the deserialized getAddressBookListResponse from index 0.
            return ((getAddressBookListResponse)(results[0]));
        }

        /// <summary>
        /// Equivalent to getAddressBookListRequestAsync(request, null).
        /// </summary>
        public void getAddressBookListRequestAsync(getAddressBookListRequest getAddressBookListRequest1) {
            this.getAddressBookListRequestAsync(getAddressBookListRequest1, null);
        }

        /// <summary>
        /// Asynchronous address book list call; its result reaches
        /// OngetAddressBookListRequestOperationCompleted, not the caller.
        /// </summary>
        public void getAddressBookListRequestAsync(getAddressBookListRequest getAddressBookListRequest1, object userState) {
            // The address book completion delegate is created on first use and reused afterwards.
            if ((this.getAddressBookListRequestOperationCompleted == null)) {
                this.getAddressBookListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAddressBookListRequestOperationCompleted);
            }
            // InvokeAsync receives the request in a one-element array, the cached callback and the
            // caller's userState.
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 6500), new object[] {
                        getAddressBookListRequest1}, this.getAddressBookListRequestOperationCompleted, userState);
        }

        /// <summary>
        /// Converts the address book list completion into
        /// getAddressBookListRequestCompletedEventArgs and raises it through fc.
        /// </summary>
        private void OngetAddressBookListRequestOperationCompleted(object arg) {
            // When fc is null the address book result is dropped.
            if ((this.fc != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled is copied as given, so a handler sees true for a call cancelled before
                // it finished.
                this.fc(this, new getAddressBookListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Archive item requests carry the same two headers and bare literal serialization as the
        /// other calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getArchiveItemsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getArchiveItemsResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getArchiveItemsResponse getArchiveItemsRequest([System.Xml.Serialization.XmlElementAttribute("getArchiveItemsRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getArchiveItemsRequest getArchiveItemsRequest1) {
            // Synchronous archive items call; the calling thread is held for the whole exchange.
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 6554), new object[] {
                        getArchiveItemsRequest1});
            // The archive items reply is cast from index 0 of the results array.
            return ((getArchiveItemsResponse)(results[0]));
        }

        /// <summary>
        /// Forwards to the userState overload with null.
        /// </summary>
        public void getArchiveItemsRequestAsync(getArchiveItemsRequest getArchiveItemsRequest1) {
            this.getArchiveItemsRequestAsync(getArchiveItemsRequest1, null);
        }

        /// <summary>
        /// Starts the archive items call without blocking; completion runs on the context captured
        /// at this moment.
        /// </summary>
        public void getArchiveItemsRequestAsync(getArchiveItemsRequest getArchiveItemsRequest1, object userState) {
            // Lazy creation of the archive items completion callback, done only when the field is
            // still null.
            if ((this.getArchiveItemsRequestOperationCompleted == null)) {
                this.getArchiveItemsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetArchiveItemsRequestOperationCompleted);
            }
            // The cached callback, not a new delegate, is handed to InvokeAsync on each archive
            // items call.
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 6602), new object[] {
                        getArchiveItemsRequest1}, this.getArchiveItemsRequestOperationCompleted, userState);
        }

        /// <summary>
        /// Builds getArchiveItemsRequestCompletedEventArgs from the library's completion arguments
        /// and raises them through fd.
        /// </summary>
        private void OngetArchiveItemsRequestOperationCompleted(object arg) {
            // No listener in fd means the archive items outcome is ignored.
            if ((this.fd != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The four forwarded values are passed in the same order as in the other
                // completion methods.
                this.fd(this, new getArchiveItemsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Unlike its neighbours, the SOAPAction value getAttachmentRequestMessage differs from the
        /// body element; the parameter's XmlElement attribute gives only a namespace, so the
        /// element name falls back to the parameter name, getAttachmentRequest.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getAttachmentRequestMessage", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getAttachmentResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getAttachmentResponse getAttachmentRequestMessage([System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getAttachmentRequest getAttachmentRequest) {
            // Sends the attachment request synchronously; the request object goes in a one-element
            // array as Invoke expects.
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 6650), new object[] {
                        getAttachmentRequest});
            // The attachment reply is the single returned element, cast to getAttachmentResponse.
            return ((getAttachmentResponse)(results[0]));
        }

        /// <summary>
        /// Null user state overload for the attachment call.
        /// </summary>
        public void getAttachmentRequestMessageAsync(getAttachmentRequest getAttachmentRequest) {
            this.getAttachmentRequestMessageAsync(getAttachmentRequest, null);
        }

        /// <summary>
        /// Asynchronous attachment request; the result arrives through
        /// OngetAttachmentRequestMessageOperationCompleted.
        /// </summary>
        public void getAttachmentRequestMessageAsync(getAttachmentRequest getAttachmentRequest, object userState) {
            // The attachment completion callback is created on the first async call and cached for
            // later ones.
            if ((this.getAttachmentRequestMessageOperationCompleted == null)) {
                this.getAttachmentRequestMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetAttachmentRequestMessageOperationCompleted);
            }
            // userState rides along with the attachment call and returns in UserState so
            // overlapping downloads can be distinguished.
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 6708), new object[] {
                        getAttachmentRequest}, this.getAttachmentRequestMessageOperationCompleted, userState);
        }

        /// <summary>
        /// Repackages the attachment outcome as getAttachmentRequestMessageCompletedEventArgs and
        /// raises it through fe.
        /// </summary>
        private void OngetAttachmentRequestMessageOperationCompleted(object arg) {
            // If fe is null the attachment result is discarded.
            if ((this.fe != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed as the raw array; the response object is its first entry.
                this.fe(this, new getAttachmentRequestMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Category list request: same headers and bare document/literal form, with the response
        /// read from getCategoryListResponse.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getCategoryListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [return: System.Xml.Serialization.XmlElementAttribute("getCategoryListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getCategoryListResponse getCategoryListRequest([System.Xml.Serialization.XmlElementAttribute("getCategoryListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getCategoryListRequest getCategoryListRequest1) {
            // Blocks for the category list round trip; faults throw from Invoke.
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 6766), new object[] {
                        getCategoryListRequest1});
            // Returns the category list response from index 0.
            return ((getCategoryListResponse)(results[0]));
        }

        /// <summary>
        /// Calls the two-argument overload with a null user state.
        /// </summary>
        public void getCategoryListRequestAsync(getCategoryListRequest getCategoryListRequest1) {
            this.getCategoryListRequestAsync(getCategoryListRequest1, null);
        }

        /// <summary>
        /// Starts the category list call and returns at once.
        /// </summary>
        public void getCategoryListRequestAsync(getCategoryListRequest getCategoryListRequest1, object userState) {
            // One-time creation of the category list completion callback.
            if ((this.getCategoryListRequestOperationCompleted == null)) {
                this.getCategoryListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCategoryListRequestOperationCompleted);
            }
            // Passes the cached callback and userState to InvokeAsync for the category list call.
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 6814), new object[] {
                        getCategoryListRequest1}, this.getCategoryListRequestOperationCompleted, userState);
        }

        /// <summary>
        /// Raises getCategoryListRequestCompletedEventArgs through ff when the category list call
        /// finishes.
        /// </summary>
        private void OngetCategoryListRequestOperationCompleted(object arg) {
            // Without ff the category list outcome is not reported.
            if ((this.ff != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ff(this, new getCategoryListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Contact history filter request and response use matching element names in the methods
        /// namespace, with both headers attached.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getContactHistoryFilterRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("getContactHistoryFilterResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getContactHistoryFilterResponse getContactHistoryFilterRequest([System.Xml.Serialization.XmlElementAttribute("getContactHistoryFilterRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getContactHistoryFilterRequest getContactHistoryFilterRequest1) {
            // Synchronous contact history filter call; waits for the reply before returning.
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 6862), new object[] {
                        getContactHistoryFilterRequest1});
            // The contact history filter response is element 0 of results.
            return ((getContactHistoryFilterResponse)(results[0]));
        }

        public void getContactHistoryFilterRequestAsync(getContactHistoryFilterRequest getContactHistoryFilterRequest1) {
            // Null user state shorthand for the contact history filter call.
            this.getContactHistoryFilterRequestAsync(getContactHistoryFilterRequest1, null);
        }

        /// <summary>
        /// Queues the contact history filter request; its outcome arrives through the cached
        /// completion callback.
        /// </summary>
        public void getContactHistoryFilterRequestAsync(getContactHistoryFilterRequest getContactHistoryFilterRequest1, object userState) {
            // The callback is built once and reused by every later contact history filter call.
            if ((this.getContactHistoryFilterRequestOperationCompleted == null)) {
                this.getContactHistoryFilterRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetContactHistoryFilterRequestOperationCompleted);
            }
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 6926), new object[] {
                        getContactHistoryFilterRequest1}, this.getContactHistoryFilterRequestOperationCompleted, userState);
        }

        /// <summary>
        /// Converts the completion into getContactHistoryFilterRequestCompletedEventArgs and raises
        /// it through fg, or does nothing when fg is null.
        /// </summary>
        private void OngetContactHistoryFilterRequestOperationCompleted(object arg) {
            if ((this.fg != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fg(this, new getContactHistoryFilterRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Custom list request, sent with the session and gwTrace headers in bare literal form.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getCustomListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getCustomListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getCustomListResponse getCustomListRequest([System.Xml.Serialization.XmlElementAttribute("getCustomListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getCustomListRequest getCustomListRequest1) {
            // Blocks until the custom list reply is deserialized.
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 6990), new object[] {
                        getCustomListRequest1});
            // Casts the single returned element to getCustomListResponse.
            return ((getCustomListResponse)(results[0]));
        }

        public void getCustomListRequestAsync(getCustomListRequest getCustomListRequest1) {
            this.getCustomListRequestAsync(getCustomListRequest1, null);
        }

        /// <summary>
        /// Asynchronous custom list call; the callback field is filled on first use.
        /// </summary>
        public void getCustomListRequestAsync(getCustomListRequest getCustomListRequest1, object userState) {
            if ((this.getCustomListRequestOperationCompleted == null)) {
                this.getCustomListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetCustomListRequestOperationCompleted);
            }
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 7034), new object[] {
                        getCustomListRequest1}, this.getCustomListRequestOperationCompleted, userState);
        }

        /// <summary>
        /// Raises getCustomListRequestCompletedEventArgs through fh after a custom list call
        /// completes, provided fh is set.
        /// </summary>
        private void OngetCustomListRequestOperationCompleted(object arg) {
            if ((this.fh != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fh(this, new getCustomListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Deltas request, built with the same header and serialization attributes as the rest.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getDeltasRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("getDeltasResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getDeltasResponse getDeltasRequest([System.Xml.Serialization.XmlElementAttribute("getDeltasRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getDeltasRequest getDeltasRequest1) {
            // Synchronous deltas call; the calling thread waits for the full reply.
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 7078), new object[] {
                        getDeltasRequest1});
            // The deltas response is returned from index 0.
            return ((getDeltasResponse)(results[0]));
        }

        public void getDeltasRequestAsync(getDeltasRequest getDeltasRequest1) {
            this.getDeltasRequestAsync(getDeltasRequest1, null);
        }

        /// <summary>
        /// Starts the deltas call without blocking and lazily creates its completion callback.
        /// </summary>
        public void getDeltasRequestAsync(getDeltasRequest getDeltasRequest1, object userState) {
            if ((this.getDeltasRequestOperationCompleted == null)) {
                this.getDeltasRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDeltasRequestOperationCompleted);
            }
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 7114), new object[] {
                        getDeltasRequest1}, this.getDeltasRequestOperationCompleted, userState);
        }

        /// <summary>
        /// Delivers the deltas outcome as getDeltasRequestCompletedEventArgs through fi, skipping
        /// it when fi is null.
        /// </summary>
        private void OngetDeltasRequestOperationCompleted(object arg) {
            if ((this.fi != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fi(this, new getDeltasRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Delta info request and response elements live in the same methods namespace, with both
        /// headers attached.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getDeltaInfoRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("getDeltaInfoResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getDeltaInfoResponse getDeltaInfoRequest([System.Xml.Serialization.XmlElementAttribute("getDeltaInfoRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getDeltaInfoRequest getDeltaInfoRequest1) {
            // Blocks for the delta info round trip.
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 7150), new object[] {
                        getDeltaInfoRequest1});
            return ((getDeltaInfoResponse)(results[0]));
        }

        public void getDeltaInfoRequestAsync(getDeltaInfoRequest getDeltaInfoRequest1) {
            this.getDeltaInfoRequestAsync(getDeltaInfoRequest1, null);
        }

        /// <summary>
        /// Asynchronous delta info call; callback created once and reused.
        /// </summary>
        public void getDeltaInfoRequestAsync(getDeltaInfoRequest getDeltaInfoRequest1, object userState) {
            if ((this.getDeltaInfoRequestOperationCompleted == null)) {
                this.getDeltaInfoRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDeltaInfoRequestOperationCompleted);
            }
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 7192), new object[] {
                        getDeltaInfoRequest1}, this.getDeltaInfoRequestOperationCompleted, userState);
        }

        /// <summary>
        /// Raises getDeltaInfoRequestCompletedEventArgs through fj, or drops the outcome when fj is
        /// null.
        /// </summary>
        private void OngetDeltaInfoRequestOperationCompleted(object arg) {
            if ((this.fj != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fj(this, new getDeltaInfoRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Disk space usage request, serialized bare and literal with both headers.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getDiskSpaceUsageRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [return: System.Xml.Serialization.XmlElementAttribute("getDiskSpaceUsageResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getDiskSpaceUsageResponse getDiskSpaceUsageRequest([System.Xml.Serialization.XmlElementAttribute("getDiskSpaceUsageRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getDiskSpaceUsageRequest getDiskSpaceUsageRequest1) {
            // Synchronous disk space usage call; faults throw rather than return.
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 7234), new object[] {
                        getDiskSpaceUsageRequest1});
            return ((getDiskSpaceUsageResponse)(results[0]));
        }

        public void getDiskSpaceUsageRequestAsync(getDiskSpaceUsageRequest getDiskSpaceUsageRequest1) {
            this.getDiskSpaceUsageRequestAsync(getDiskSpaceUsageRequest1, null);
        }

        /// <summary>
        /// Queues the disk space usage request and returns immediately, creating the completion
        /// callback on first use.
        /// </summary>
        public void getDiskSpaceUsageRequestAsync(getDiskSpaceUsageRequest getDiskSpaceUsageRequest1, object userState) {
            if ((this.getDiskSpaceUsageRequestOperationCompleted == null)) {
                this.getDiskSpaceUsageRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDiskSpaceUsageRequestOperationCompleted);
            }
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 7286), new object[] {
                        getDiskSpaceUsageRequest1}, this.getDiskSpaceUsageRequestOperationCompleted, userState);
        }

        /// <summary>
        /// Wraps the disk space usage outcome in getDiskSpaceUsageRequestCompletedEventArgs and
        /// raises it through fk when set.
        /// </summary>
        private void OngetDiskSpaceUsageRequestOperationCompleted(object arg) {
            if ((this.fk != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fk(this, new getDiskSpaceUsageRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Document type list request, carrying the session and gwTrace headers with bare literal
        /// serialization.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getDocumentTypeListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("getDocumentTypeListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getDocumentTypeListResponse getDocumentTypeListRequest([System.Xml.Serialization.XmlElementAttribute("getDocumentTypeListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getDocumentTypeListRequest getDocumentTypeListRequest1) {
            // Blocks until the document type list reply is deserialized or an exception is thrown.
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 7338), new object[] {
                        getDocumentTypeListRequest1});
            // Returns the document type list response from index 0.
            return ((getDocumentTypeListResponse)(results[0]));
        }

        public void getDocumentTypeListRequestAsync(getDocumentTypeListRequest getDocumentTypeListRequest1) {
            this.getDocumentTypeListRequestAsync(getDocumentTypeListRequest1, null);
        }

        /// <summary>
        /// Starts the document type list call asynchronously; the callback field is filled on first
        /// use and reused after.
        /// </summary>
        public void getDocumentTypeListRequestAsync(getDocumentTypeListRequest getDocumentTypeListRequest1, object userState) {
            if ((this.getDocumentTypeListRequestOperationCompleted == null)) {
                this.getDocumentTypeListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDocumentTypeListRequestOperationCompleted);
            }
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL( 7394), new object[] {
                        getDocumentTypeListRequest1}, this.getDocumentTypeListRequestOperationCompleted, userState);
        }

        /// <summary>
        /// Raises getDocumentTypeListRequestCompletedEventArgs through fl after the call finishes,
        /// or discards the outcome when fl is null.
        /// </summary>
        private void OngetDocumentTypeListRequestOperationCompleted(object arg) {
            if ((this.fl != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.fl(this, new getDocumentTypeListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
