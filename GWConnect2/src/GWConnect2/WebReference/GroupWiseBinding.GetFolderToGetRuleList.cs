/*
 * Client-side calls to a SOAP web service, each sending one request object as the literal body of
 * a document-style message and returning the typed response element from the methods namespace.
 * Each operation has a blocking form built on Invoke and an event-based form built on InvokeAsync.
 * Most of the event-based forms route completion through a private method that wraps the
 * framework's InvokeCompletedEventArgs in an operation-specific args type before handing it on.
 * Each operation keeps its own SendOrPostCallback field, created on the first async call and
 * reused after that. All calls here also send the class members gwTrace and session as SOAP
 * headers, so whatever those members hold when a call starts is what goes out.
 */
namespace GWConnect2.WebReference {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    
    
    public partial class GroupWiseBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The two header attributes make the framework serialize the members gwTrace and session
        /// into this request's SOAP header. Literal use with the Bare parameter style means the
        /// request object itself becomes the body element getFolderRequest, with no wrapper element
        /// around it. The reply body is read back as getFolderResponse, and the first attribute
        /// argument is the SOAPAction value sent with the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getFolderRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getFolderResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getFolderResponse getFolderRequest([System.Xml.Serialization.XmlElementAttribute("getFolderRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getFolderRequest getFolderRequest1) {
            // Invoke serializes the single parameter, posts it and blocks until the reply is
            // parsed. A network failure or a SOAP fault from the server is thrown from here rather
            // than returned. The name passed must match this method's own name, because the
            // framework uses it to find the attributes above that describe the message.
            object[] results = this.Invoke("getFolderRequest", new object[] {
                        getFolderRequest1});
            // With the Bare style the reply has one body part, so index 0 holds the deserialized
            // getFolderResponse. A null entry passes through the cast as null.
            return ((getFolderResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the same call with no user state, so the completion args report UserState as
        /// null.
        /// </summary>
        public void getFolderRequestAsync(getFolderRequest getFolderRequest1) {
            // Forwards to the two-argument overload, which holds all of the setup.
            this.getFolderRequestAsync(getFolderRequest1, null);
        }
        
        /// <summary>
        /// Starts the request without blocking. userState is passed through unchanged; for example,
        /// a value 7 given here is read back as UserState 7 on the completion args.
        /// </summary>
        public void getFolderRequestAsync(getFolderRequest getFolderRequest1, object userState) {
            // The callback delegate is built only on the first async call of this operation and
            // then kept in the field, so later calls reuse one delegate instead of allocating a
            // new one each time.
            if ((this.getFolderRequestOperationCompleted == null)) {
                this.getFolderRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFolderRequestOperationCompleted);
            }
            // InvokeAsync returns at once. When the reply, a fault or a cancellation arrives, the
            // framework posts the completion through the synchronization context captured at this
            // call, so the handler runs on that context, for example a UI thread, rather than on
            // the network thread.
            this.InvokeAsync("getFolderRequest", new object[] {
                        getFolderRequest1}, this.getFolderRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the framework's untyped completion object into the args type for this
        /// operation, so receivers get a typed result instead of a raw object array.
        /// </summary>
        private void OngetFolderRequestOperationCompleted(object arg) {
            // When fm is null, nothing further happens, so the Error or Cancelled state of this
            // completion is not passed on anywhere.
            if ((this.fm != null)) {
                // The cast holds because InvokeAsync hands an InvokeCompletedEventArgs to the
                // SendOrPostCallback registered above.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are handed over unchanged, with this
                // proxy as the sender. Error and cancellation therefore reach fm exactly as the
                // framework reported them.
                this.fm(this, new getFolderRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same header and binding setup as the folder call, here for the getFolderListRequest
        /// action and its getFolderListResponse element.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getFolderListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getFolderListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getFolderListResponse getFolderListRequest([System.Xml.Serialization.XmlElementAttribute("getFolderListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getFolderListRequest getFolderListRequest1) {
            // Blocks the calling thread for the full round trip. Called from a UI thread, it
            // stalls that thread until the server answers or the request's timeout runs out.
            object[] results = this.Invoke("getFolderListRequest", new object[] {
                        getFolderListRequest1});
            // Index 0 is the only entry the bare reply produces, and it is returned as the
            // folder-list response.
            return ((getFolderListResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void getFolderListRequestAsync(getFolderListRequest getFolderListRequest1) {
            this.getFolderListRequestAsync(getFolderListRequest1, null);
        }
        
        /// <summary>
        /// The callback field checked below belongs to this operation alone, so creating it lazily
        /// has no effect on the other operations' fields.
        /// </summary>
        public void getFolderListRequestAsync(getFolderListRequest getFolderListRequest1, object userState) {
            if ((this.getFolderListRequestOperationCompleted == null)) {
                this.getFolderListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFolderListRequestOperationCompleted);
            }
            // The operation name must equal the synchronous method's name, since the framework
            // looks up that method's SOAP attributes by this string.
            this.InvokeAsync("getFolderListRequest", new object[] {
                        getFolderListRequest1}, this.getFolderListRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for the folder-list call. It runs on the context that was captured when
        /// getFolderListRequestAsync was called.
        /// </summary>
        private void OngetFolderListRequestOperationCompleted(object arg) {
            // fn is tested before use; when it is null, the completion is not passed on.
            if ((this.fn != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw completion into getFolderListRequestCompletedEventArgs, with this
                // proxy instance as the sender.
                this.fn(this, new getFolderListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Free/busy call: gwTrace and session go out as headers, and the body is the
        /// getFreeBusyRequest object as a bare literal element.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getFreeBusyRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getFreeBusyResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getFreeBusyResponse getFreeBusyRequest([System.Xml.Serialization.XmlElementAttribute("getFreeBusyRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getFreeBusyRequest getFreeBusyRequest1) {
            // Returns only after the whole reply has been received and deserialized. A SOAP fault
            // surfaces here as an exception.
            object[] results = this.Invoke("getFreeBusyRequest", new object[] {
                        getFreeBusyRequest1});
            // The declared return element is getFreeBusyResponse, so the deserializer places that
            // type at index 0.
            return ((getFreeBusyResponse)(results[0]));
        }
        
        public void getFreeBusyRequestAsync(getFreeBusyRequest getFreeBusyRequest1) {
            this.getFreeBusyRequestAsync(getFreeBusyRequest1, null);
        }
        
        /// <summary>
        /// userState travels into the async operation and back out on the completion args,
        /// untouched.
        /// </summary>
        public void getFreeBusyRequestAsync(getFreeBusyRequest getFreeBusyRequest1, object userState) {
            if ((this.getFreeBusyRequestOperationCompleted == null)) {
                this.getFreeBusyRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetFreeBusyRequestOperationCompleted);
            }
            // Starting the call this way does not throw for server faults. Those arrive later as
            // the Error value of the completion.
            this.InvokeAsync("getFreeBusyRequest", new object[] {
                        getFreeBusyRequest1}, this.getFreeBusyRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once for each started free/busy call, whether that call succeeded, failed or was
        /// cancelled.
        /// </summary>
        private void OngetFreeBusyRequestOperationCompleted(object arg) {
            // When fo is null, the free/busy completion is dropped.
            if ((this.fo != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds getFreeBusyRequestCompletedEventArgs from the four completion values and
                // passes it with this proxy as the sender.
                this.fo(this, new getFreeBusyRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-item fetch with the same two headers. The request and response elements are
        /// getItemRequest and getItemResponse in the methods namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getItemRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getItemResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getItemResponse getItemRequest([System.Xml.Serialization.XmlElementAttribute("getItemRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getItemRequest getItemRequest1) {
            // The one-element array matches the single bare body part this method sends.
            object[] results = this.Invoke("getItemRequest", new object[] {
                        getItemRequest1});
            // Returns the deserialized getItemResponse taken from index 0.
            return ((getItemResponse)(results[0]));
        }
        
        public void getItemRequestAsync(getItemRequest getItemRequest1) {
            this.getItemRequestAsync(getItemRequest1, null);
        }
        
        /// <summary>
        /// Example: calling getItemRequestAsync(req, "a") and then getItemRequestAsync(req2, "b")
        /// starts two calls that share one callback delegate. Each completion still carries its own
        /// state, "a" or "b", in UserState.
        /// </summary>
        public void getItemRequestAsync(getItemRequest getItemRequest1, object userState) {
            if ((this.getItemRequestOperationCompleted == null)) {
                this.getItemRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetItemRequestOperationCompleted);
            }
            this.InvokeAsync("getItemRequest", new object[] {
                        getItemRequest1}, this.getItemRequestOperationCompleted, userState);
        }
        
        private void OngetItemRequestOperationCompleted(object arg) {
            // When fp is null, the result of the item fetch is not passed on.
            if ((this.fp != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the same four values as the framework args, with this proxy
                // as the sender.
                this.fp(this, new getItemRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Multi-item fetch. The binding rules match the single-item call; only the getItemsRequest
        /// action and element names differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getItemsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getItemsResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getItemsResponse getItemsRequest([System.Xml.Serialization.XmlElementAttribute("getItemsRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getItemsRequest getItemsRequest1) {
            // The calling thread waits until the whole items reply has been received and
            // deserialized.
            object[] results = this.Invoke("getItemsRequest", new object[] {
                        getItemsRequest1});
            // Returns the sole deserialized body part as getItemsResponse.
            return ((getItemsResponse)(results[0]));
        }
        
        public void getItemsRequestAsync(getItemsRequest getItemsRequest1) {
            this.getItemsRequestAsync(getItemsRequest1, null);
        }
        
        /// <summary>
        /// Non-blocking form of the items fetch. The result comes back through
        /// OngetItemsRequestOperationCompleted.
        /// </summary>
        public void getItemsRequestAsync(getItemsRequest getItemsRequest1, object userState) {
            if ((this.getItemsRequestOperationCompleted == null)) {
                this.getItemsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetItemsRequestOperationCompleted);
            }
            // The shared callback field set just above is what the framework posts to when this
            // call ends.
            this.InvokeAsync("getItemsRequest", new object[] {
                        getItemsRequest1}, this.getItemsRequestOperationCompleted, userState);
        }
        
        private void OngetItemsRequestOperationCompleted(object arg) {
            // fq is checked for null before anything is built, so no args object is created when
            // there is no receiver.
            if ((this.fq != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Packs Results, Error, Cancelled and UserState into
                // getItemsRequestCompletedEventArgs.
                this.fq(this, new getItemsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Junk-entries call, sent with the gwTrace and session headers like every other call here.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getJunkEntriesRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getJunkEntriesResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getJunkEntriesResponse getJunkEntriesRequest([System.Xml.Serialization.XmlElementAttribute("getJunkEntriesRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getJunkEntriesRequest getJunkEntriesRequest1) {
            // A fault or transport error is thrown from here to the caller.
            object[] results = this.Invoke("getJunkEntriesRequest", new object[] {
                        getJunkEntriesRequest1});
            // Index 0 holds the getJunkEntriesResponse read from the reply body.
            return ((getJunkEntriesResponse)(results[0]));
        }
        
        public void getJunkEntriesRequestAsync(getJunkEntriesRequest getJunkEntriesRequest1) {
            this.getJunkEntriesRequestAsync(getJunkEntriesRequest1, null);
        }
        
        /// <summary>
        /// The user state given here is returned on the completion args for this junk-entries call.
        /// </summary>
        public void getJunkEntriesRequestAsync(getJunkEntriesRequest getJunkEntriesRequest1, object userState) {
            if ((this.getJunkEntriesRequestOperationCompleted == null)) {
                this.getJunkEntriesRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetJunkEntriesRequestOperationCompleted);
            }
            // Returns immediately; completion is posted later to the context captured at this
            // point.
            this.InvokeAsync("getJunkEntriesRequest", new object[] {
                        getJunkEntriesRequest1}, this.getJunkEntriesRequestOperationCompleted, userState);
        }
        
        private void OngetJunkEntriesRequestOperationCompleted(object arg) {
            // When fr is null, the junk-entries completion is not passed on.
            if ((this.fr != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion in getJunkEntriesRequestCompletedEventArgs, with this proxy
                // as the sender.
                this.fr(this, new getJunkEntriesRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Junk-mail settings read. The body is the bare getJunkMailSettingsRequest element, and
        /// the reply element is getJunkMailSettingsResponse.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getJunkMailSettingsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getJunkMailSettingsResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getJunkMailSettingsResponse getJunkMailSettingsRequest([System.Xml.Serialization.XmlElementAttribute("getJunkMailSettingsRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getJunkMailSettingsRequest getJunkMailSettingsRequest1) {
            // Blocks until the settings reply is parsed.
            object[] results = this.Invoke("getJunkMailSettingsRequest", new object[] {
                        getJunkMailSettingsRequest1});
            // Returns the single deserialized settings response.
            return ((getJunkMailSettingsResponse)(results[0]));
        }
        
        public void getJunkMailSettingsRequestAsync(getJunkMailSettingsRequest getJunkMailSettingsRequest1) {
            this.getJunkMailSettingsRequestAsync(getJunkMailSettingsRequest1, null);
        }
        
        /// <summary>
        /// The callback delegate for this operation is created on the first async call and kept for
        /// later ones.
        /// </summary>
        public void getJunkMailSettingsRequestAsync(getJunkMailSettingsRequest getJunkMailSettingsRequest1, object userState) {
            if ((this.getJunkMailSettingsRequestOperationCompleted == null)) {
                this.getJunkMailSettingsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetJunkMailSettingsRequestOperationCompleted);
            }
            // Any error is delivered on the completion args rather than thrown from this call.
            this.InvokeAsync("getJunkMailSettingsRequest", new object[] {
                        getJunkMailSettingsRequest1}, this.getJunkMailSettingsRequestOperationCompleted, userState);
        }
        
        private void OngetJunkMailSettingsRequestOperationCompleted(object arg) {
            // fs is tested before the completion args are built.
            if ((this.fs != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Converts the framework completion into
                // getJunkMailSettingsRequestCompletedEventArgs.
                this.fs(this, new getJunkMailSettingsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Library item fetch, using the same headers and bare literal body as the other calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getLibraryItemRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getLibraryItemResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getLibraryItemResponse getLibraryItemRequest([System.Xml.Serialization.XmlElementAttribute("getLibraryItemRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getLibraryItemRequest getLibraryItemRequest1) {
            // Synchronous round trip; faults are raised as exceptions here.
            object[] results = this.Invoke("getLibraryItemRequest", new object[] {
                        getLibraryItemRequest1});
            // Returns index 0 cast to getLibraryItemResponse.
            return ((getLibraryItemResponse)(results[0]));
        }
        
        public void getLibraryItemRequestAsync(getLibraryItemRequest getLibraryItemRequest1) {
            this.getLibraryItemRequestAsync(getLibraryItemRequest1, null);
        }
        
        /// <summary>
        /// Starts the library item fetch without blocking, carrying userState through to
        /// completion.
        /// </summary>
        public void getLibraryItemRequestAsync(getLibraryItemRequest getLibraryItemRequest1, object userState) {
            if ((this.getLibraryItemRequestOperationCompleted == null)) {
                this.getLibraryItemRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetLibraryItemRequestOperationCompleted);
            }
            // The completion is posted to OngetLibraryItemRequestOperationCompleted through the
            // stored delegate.
            this.InvokeAsync("getLibraryItemRequest", new object[] {
                        getLibraryItemRequest1}, this.getLibraryItemRequestOperationCompleted, userState);
        }
        
        private void OngetLibraryItemRequestOperationCompleted(object arg) {
            // When ft is null, the library item completion is dropped.
            if ((this.ft != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results, Error, Cancelled and UserState on unchanged.
                this.ft(this, new getLibraryItemRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Library list call; the request and reply elements are getLibraryListRequest and
        /// getLibraryListResponse.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getLibraryListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getLibraryListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getLibraryListResponse getLibraryListRequest([System.Xml.Serialization.XmlElementAttribute("getLibraryListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getLibraryListRequest getLibraryListRequest1) {
            // Waits for the full reply before returning.
            object[] results = this.Invoke("getLibraryListRequest", new object[] {
                        getLibraryListRequest1});
            // Returns the single deserialized list response.
            return ((getLibraryListResponse)(results[0]));
        }
        
        public void getLibraryListRequestAsync(getLibraryListRequest getLibraryListRequest1) {
            this.getLibraryListRequestAsync(getLibraryListRequest1, null);
        }
        
        /// <summary>
        /// Event-based form; the outcome arrives through OngetLibraryListRequestOperationCompleted.
        /// </summary>
        public void getLibraryListRequestAsync(getLibraryListRequest getLibraryListRequest1, object userState) {
            if ((this.getLibraryListRequestOperationCompleted == null)) {
                this.getLibraryListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetLibraryListRequestOperationCompleted);
            }
            this.InvokeAsync("getLibraryListRequest", new object[] {
                        getLibraryListRequest1}, this.getLibraryListRequestOperationCompleted, userState);
        }
        
        private void OngetLibraryListRequestOperationCompleted(object arg) {
            // fu is checked for null before use.
            if ((this.fu != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion in getLibraryListRequestCompletedEventArgs.
                this.fu(this, new getLibraryListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Both the session and gwTrace members are sent as headers, as in the other calls. The
        /// action and body element here are getMemberOfRequest.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getMemberOfRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getMemberOfResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getMemberOfResponse getMemberOfRequest([System.Xml.Serialization.XmlElementAttribute("getMemberOfRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getMemberOfRequest getMemberOfRequest1) {
            // Blocks until the membership reply is parsed; a SOAP fault is thrown from here.
            object[] results = this.Invoke("getMemberOfRequest", new object[] {
                        getMemberOfRequest1});
            // Returns index 0 as getMemberOfResponse.
            return ((getMemberOfResponse)(results[0]));
        }
        
        public void getMemberOfRequestAsync(getMemberOfRequest getMemberOfRequest1) {
            this.getMemberOfRequestAsync(getMemberOfRequest1, null);
        }
        
        /// <summary>
        /// The user state round-trips to the completion args for this membership call.
        /// </summary>
        public void getMemberOfRequestAsync(getMemberOfRequest getMemberOfRequest1, object userState) {
            if ((this.getMemberOfRequestOperationCompleted == null)) {
                this.getMemberOfRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMemberOfRequestOperationCompleted);
            }
            // Returns at once; completion runs later on the captured context.
            this.InvokeAsync("getMemberOfRequest", new object[] {
                        getMemberOfRequest1}, this.getMemberOfRequestOperationCompleted, userState);
        }
        
        private void OngetMemberOfRequestOperationCompleted(object arg) {
            // When fv is null, the membership completion is not passed on.
            if ((this.fv != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds getMemberOfRequestCompletedEventArgs from the four completion values.
                this.fv(this, new getMemberOfRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Notify-list call with both headers; the request is sent as the bare getNotifyListRequest
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getNotifyListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getNotifyListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getNotifyListResponse getNotifyListRequest([System.Xml.Serialization.XmlElementAttribute("getNotifyListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getNotifyListRequest getNotifyListRequest1) {
            // Synchronous call; returns only after deserialization.
            object[] results = this.Invoke("getNotifyListRequest", new object[] {
                        getNotifyListRequest1});
            // Returns the single response part as getNotifyListResponse.
            return ((getNotifyListResponse)(results[0]));
        }
        
        public void getNotifyListRequestAsync(getNotifyListRequest getNotifyListRequest1) {
            this.getNotifyListRequestAsync(getNotifyListRequest1, null);
        }
        
        /// <summary>
        /// Starts the notify-list call; errors surface later on the completion args.
        /// </summary>
        public void getNotifyListRequestAsync(getNotifyListRequest getNotifyListRequest1, object userState) {
            if ((this.getNotifyListRequestOperationCompleted == null)) {
                this.getNotifyListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNotifyListRequestOperationCompleted);
            }
            this.InvokeAsync("getNotifyListRequest", new object[] {
                        getNotifyListRequest1}, this.getNotifyListRequestOperationCompleted, userState);
        }
        
        private void OngetNotifyListRequestOperationCompleted(object arg) {
            // fw is tested before the completion is wrapped.
            if ((this.fw != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands on Results, Error, Cancelled and UserState unchanged.
                this.fw(this, new getNotifyListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Quick-messages call with the same headers and bare literal body as the others.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getQuickMessagesRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getQuickMessagesResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getQuickMessagesResponse getQuickMessagesRequest([System.Xml.Serialization.XmlElementAttribute("getQuickMessagesRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getQuickMessagesRequest getQuickMessagesRequest1) {
            // Blocks for the full round trip.
            object[] results = this.Invoke("getQuickMessagesRequest", new object[] {
                        getQuickMessagesRequest1});
            // Returns index 0 as getQuickMessagesResponse.
            return ((getQuickMessagesResponse)(results[0]));
        }
        
        public void getQuickMessagesRequestAsync(getQuickMessagesRequest getQuickMessagesRequest1) {
            this.getQuickMessagesRequestAsync(getQuickMessagesRequest1, null);
        }
        
        /// <summary>
        /// userState given here comes back as UserState on the quick-messages completion.
        /// </summary>
        public void getQuickMessagesRequestAsync(getQuickMessagesRequest getQuickMessagesRequest1, object userState) {
            if ((this.getQuickMessagesRequestOperationCompleted == null)) {
                this.getQuickMessagesRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetQuickMessagesRequestOperationCompleted);
            }
            this.InvokeAsync("getQuickMessagesRequest", new object[] {
                        getQuickMessagesRequest1}, this.getQuickMessagesRequestOperationCompleted, userState);
        }
        
        private void OngetQuickMessagesRequestOperationCompleted(object arg) {
            // When fx is null, the quick-messages completion is not passed on.
            if ((this.fx != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion in getQuickMessagesRequestCompletedEventArgs.
                this.fx(this, new getQuickMessagesRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Proxy access list call; gwTrace and session are sent as headers.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getProxyAccessListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getProxyAccessListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getProxyAccessListResponse getProxyAccessListRequest([System.Xml.Serialization.XmlElementAttribute("getProxyAccessListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getProxyAccessListRequest getProxyAccessListRequest1) {
            // Synchronous; faults are thrown here.
            object[] results = this.Invoke("getProxyAccessListRequest", new object[] {
                        getProxyAccessListRequest1});
            // Returns the deserialized getProxyAccessListResponse.
            return ((getProxyAccessListResponse)(results[0]));
        }
        
        public void getProxyAccessListRequestAsync(getProxyAccessListRequest getProxyAccessListRequest1) {
            this.getProxyAccessListRequestAsync(getProxyAccessListRequest1, null);
        }
        
        /// <summary>
        /// Starts the call and routes its completion to
        /// OngetProxyAccessListRequestOperationCompleted.
        /// </summary>
        public void getProxyAccessListRequestAsync(getProxyAccessListRequest getProxyAccessListRequest1, object userState) {
            if ((this.getProxyAccessListRequestOperationCompleted == null)) {
                this.getProxyAccessListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProxyAccessListRequestOperationCompleted);
            }
            this.InvokeAsync("getProxyAccessListRequest", new object[] {
                        getProxyAccessListRequest1}, this.getProxyAccessListRequestOperationCompleted, userState);
        }
        
        private void OngetProxyAccessListRequestOperationCompleted(object arg) {
            // Completion here goes to getProxyAccessListRequestCompleted, which is invoked only
            // when it is non-null.
            if ((this.getProxyAccessListRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the same four values, with this proxy as the sender.
                this.getProxyAccessListRequestCompleted(this, new getProxyAccessListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding for the proxy list call: the action and body element are getProxyListRequest,
        /// and both headers still apply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getProxyListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [return: System.Xml.Serialization.XmlElementAttribute("getProxyListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getProxyListResponse getProxyListRequest([System.Xml.Serialization.XmlElementAttribute("getProxyListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getProxyListRequest getProxyListRequest1) {
            // Blocks until the proxy list reply is parsed.
            object[] results = this.Invoke("getProxyListRequest", new object[] {
                        getProxyListRequest1});
            // Returns index 0 as getProxyListResponse.
            return ((getProxyListResponse)(results[0]));
        }
        
        public void getProxyListRequestAsync(getProxyListRequest getProxyListRequest1) {
            this.getProxyListRequestAsync(getProxyListRequest1, null);
        }
        
        /// <summary>
        /// The callback field for this operation is filled on the first async call and reused after
        /// that.
        /// </summary>
        public void getProxyListRequestAsync(getProxyListRequest getProxyListRequest1, object userState) {
            if ((this.getProxyListRequestOperationCompleted == null)) {
                this.getProxyListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetProxyListRequestOperationCompleted);
            }
            this.InvokeAsync("getProxyListRequest", new object[] {
                        getProxyListRequest1}, this.getProxyListRequestOperationCompleted, userState);
        }
        
        private void OngetProxyListRequestOperationCompleted(object arg) {
            // getProxyListRequestCompleted is called only when it is non-null; otherwise the
            // completion is not passed on.
            if ((this.getProxyListRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the completion in getProxyListRequestCompletedEventArgs.
                this.getProxyListRequestCompleted(this, new getProxyListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Rule list call: same header and binding setup, with getRuleListResponse as the returned
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getRuleListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getRuleListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public getRuleListResponse getRuleListRequest([System.Xml.Serialization.XmlElementAttribute("getRuleListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getRuleListRequest getRuleListRequest1) {
            // Blocks for the round trip; a fault is thrown here.
            object[] results = this.Invoke("getRuleListRequest", new object[] {
                        getRuleListRequest1});
            // Returns the single deserialized rule-list response.
            return ((getRuleListResponse)(results[0]));
        }
        
        /// <summary>
        /// Starts the rule-list call with no user state by passing null to the overload that takes
        /// one.
        /// </summary>
        public void getRuleListRequestAsync(getRuleListRequest getRuleListRequest1) {
            this.getRuleListRequestAsync(getRuleListRequest1, null);
        }
    }
}
