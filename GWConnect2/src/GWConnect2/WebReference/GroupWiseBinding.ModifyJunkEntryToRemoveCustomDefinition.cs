#pragma warning disable 1591

namespace GWConnect2.WebReference {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class GroupWiseBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Starts the modify-items call without blocking and returns at once. The ModifyItem array
        /// is the operation's only parameter, so it is wrapped as the single entry of a new
        /// object[]. Passing the array itself would not work, because array covariance lets a
        /// ModifyItem[] stand in for object[]. Three items would then look like three parameters
        /// instead of one.
        /// </summary>
        public void modifyItemsRequestAsync(ModifyItem[] modifyItemsRequest1, object userState) {
            // The delegate is created on the first async call for this operation and reused by
            // every later one, so repeated calls allocate no new callback.
            if ((this.modifyItemsRequestOperationCompleted == null)) {
                this.modifyItemsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyItemsRequestOperationCompleted);
            }
            // InvokeAsync reads the reply off the calling thread. It then posts the cached
            // callback through the SynchronizationContext that was current when this call started,
            // so a UI-thread caller gets its completion event back on the UI thread. userState is
            // returned unchanged in the completion args, which lets a caller match overlapping
            // calls to their results.
            this.InvokeAsync(StringTable.Decoder.Get(9866), new object[] {
                        modifyItemsRequest1}, this.modifyItemsRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished async call. arg is the InvokeCompletedEventArgs that InvokeAsync
        /// hands to its callback, and this method only converts it into the operation's own args
        /// type.
        /// </summary>
        private void OnmodifyItemsRequestOperationCompleted(object arg) {
            // With no handler attached, the outcome is discarded, including a non-null Error.
            // Nothing is thrown back at the code that started the call, so errors in
            // fire-and-forget calls go unseen.
            if ((this.modifyItemsRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed across in that order. The
                // typed args object is where a handler reads the response or the failure.
                this.modifyItemsRequestCompleted(this, new modifyItemsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Whatever the member named session holds when the call is made is serialized into the
        /// SOAP header of the request. It must be set beforehand for the server to see it on this
        /// operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("modifyJunkEntryRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("modifyJunkEntryResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public modifyJunkEntryResponse modifyJunkEntryRequest([System.Xml.Serialization.XmlElementAttribute("modifyJunkEntryRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] modifyJunkEntryRequest modifyJunkEntryRequest1) {
            // Invoke finds this method's serialization settings by the name it is given. The
            // string that StringTable.Decoder.Get returns for this index must therefore match a
            // method in this class that carries the SOAP attributes, or Invoke throws instead of
            // sending.
            object[] results = this.Invoke(StringTable.Decoder.Get(9906), new object[] {
                        modifyJunkEntryRequest1});
            // There are no out or ref parameters, so the results array holds just the return
            // value. Index 0 is the deserialized response object.
            return ((modifyJunkEntryResponse)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. Completion args from calls made this
        /// way carry null state, so two such calls in flight cannot be told apart by state.
        /// </summary>
        public void modifyJunkEntryRequestAsync(modifyJunkEntryRequest modifyJunkEntryRequest1) {
            this.modifyJunkEntryRequestAsync(modifyJunkEntryRequest1, null);
        }
        
        /// <summary>
        /// The two-argument form is the real entry point. Everything the one-argument overload does
        /// ends up here.
        /// </summary>
        public void modifyJunkEntryRequestAsync(modifyJunkEntryRequest modifyJunkEntryRequest1, object userState) {
            // The check runs on every call but is true only until the first call assigns the
            // field.
            if ((this.modifyJunkEntryRequestOperationCompleted == null)) {
                this.modifyJunkEntryRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyJunkEntryRequestOperationCompleted);
            }
            // The completion path for this operation always ends in
            // OnmodifyJunkEntryRequestOperationCompleted, through the cached delegate.
            this.InvokeAsync(StringTable.Decoder.Get(9954), new object[] {
                        modifyJunkEntryRequest1}, this.modifyJunkEntryRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Same repacking as the other completion callbacks, producing
        /// modifyJunkEntryRequestCompletedEventArgs.
        /// </summary>
        private void OnmodifyJunkEntryRequestOperationCompleted(object arg) {
            if ((this.modifyJunkEntryRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender passed to handlers is this client instance, so a handler shared by
                // several clients can tell them apart.
                this.modifyJunkEntryRequestCompleted(this, new modifyJunkEntryRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("modifyJunkMailSettingsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("modifyJunkMailSettingsResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public modifyJunkMailSettingsResponse modifyJunkMailSettingsRequest([System.Xml.Serialization.XmlElementAttribute("modifyJunkMailSettingsRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] modifyJunkMailSettingsRequest modifyJunkMailSettingsRequest1) {
            // The index here differs from the one the async starter below uses. Each call site
            // picks its own string.
            object[] results = this.Invoke(StringTable.Decoder.Get(10002), new object[] {
                        modifyJunkMailSettingsRequest1});
            // A SoapException from Invoke skips this line entirely, so the cast only ever sees a
            // successful reply.
            return ((modifyJunkMailSettingsResponse)(results[0]));
        }
        
        /// <summary>
        /// Null state again. Use the two-argument overload when results must be matched to callers.
        /// </summary>
        public void modifyJunkMailSettingsRequestAsync(modifyJunkMailSettingsRequest modifyJunkMailSettingsRequest1) {
            this.modifyJunkMailSettingsRequestAsync(modifyJunkMailSettingsRequest1, null);
        }
        
        /// <summary>
        /// Async counterpart of the junk-mail settings call, with its own cached delegate field
        /// separate from the junk-entry one.
        /// </summary>
        public void modifyJunkMailSettingsRequestAsync(modifyJunkMailSettingsRequest modifyJunkMailSettingsRequest1, object userState) {
            if ((this.modifyJunkMailSettingsRequestOperationCompleted == null)) {
                this.modifyJunkMailSettingsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyJunkMailSettingsRequestOperationCompleted);
            }
            this.InvokeAsync(StringTable.Decoder.Get(10064), new object[] {
                        modifyJunkMailSettingsRequest1}, this.modifyJunkMailSettingsRequestOperationCompleted, userState);
        }
        
        private void OnmodifyJunkMailSettingsRequestOperationCompleted(object arg) {
            // The check is made just before raising, so a handler removed while the call was in
            // flight is not called.
            if ((this.modifyJunkMailSettingsRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyJunkMailSettingsRequestCompleted(this, new modifyJunkMailSettingsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("modifyNotifyRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("modifyNotifyResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public modifyNotifyResponse modifyNotifyRequest([System.Xml.Serialization.XmlElementAttribute("modifyNotifyRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] modifyNotifyRequest modifyNotifyRequest1) {
            // Passes one parameter, matching the single request argument declared in the method's
            // signature.
            object[] results = this.Invoke(StringTable.Decoder.Get(10126), new object[] {
                        modifyNotifyRequest1});
            return ((modifyNotifyResponse)(results[0]));
        }
        
        public void modifyNotifyRequestAsync(modifyNotifyRequest modifyNotifyRequest1) {
            this.modifyNotifyRequestAsync(modifyNotifyRequest1, null);
        }
        
        /// <summary>
        /// State given here reaches the handler through modifyNotifyRequestCompletedEventArgs.
        /// </summary>
        public void modifyNotifyRequestAsync(modifyNotifyRequest modifyNotifyRequest1, object userState) {
            if ((this.modifyNotifyRequestOperationCompleted == null)) {
                this.modifyNotifyRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyNotifyRequestOperationCompleted);
            }
            this.InvokeAsync(StringTable.Decoder.Get(10168), new object[] {
                        modifyNotifyRequest1}, this.modifyNotifyRequestOperationCompleted, userState);
        }
        
        private void OnmodifyNotifyRequestOperationCompleted(object arg) {
            if ((this.modifyNotifyRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyNotifyRequestCompleted(this, new modifyNotifyRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("modifyPasswordRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("modifyPasswordResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public modifyPasswordResponse modifyPasswordRequest([System.Xml.Serialization.XmlElementAttribute("modifyPasswordRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] modifyPasswordRequest modifyPasswordRequest1) {
            object[] results = this.Invoke(StringTable.Decoder.Get(10210), new object[] {
                        modifyPasswordRequest1});
            // The response object is returned as deserialized. No further checks are made on it
            // here.
            return ((modifyPasswordResponse)(results[0]));
        }
        
        public void modifyPasswordRequestAsync(modifyPasswordRequest modifyPasswordRequest1) {
            this.modifyPasswordRequestAsync(modifyPasswordRequest1, null);
        }
        
        /// <summary>
        /// Non-blocking form. Success or failure is seen only through the completed event raised by
        /// the callback below.
        /// </summary>
        public void modifyPasswordRequestAsync(modifyPasswordRequest modifyPasswordRequest1, object userState) {
            if ((this.modifyPasswordRequestOperationCompleted == null)) {
                this.modifyPasswordRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyPasswordRequestOperationCompleted);
            }
            this.InvokeAsync(StringTable.Decoder.Get(10256), new object[] {
                        modifyPasswordRequest1}, this.modifyPasswordRequestOperationCompleted, userState);
        }
        
        private void OnmodifyPasswordRequestOperationCompleted(object arg) {
            if ((this.modifyPasswordRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds modifyPasswordRequestCompletedEventArgs from the four completion values.
                this.modifyPasswordRequestCompleted(this, new modifyPasswordRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("modifyProxyAccessRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("modifyProxyAccessResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public modifyProxyAccessResponse modifyProxyAccessRequest([System.Xml.Serialization.XmlElementAttribute("modifyProxyAccessRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] modifyProxyAccessRequest modifyProxyAccessRequest1) {
            object[] results = this.Invoke(StringTable.Decoder.Get(10302), new object[] {
                        modifyProxyAccessRequest1});
            return ((modifyProxyAccessResponse)(results[0]));
        }
        
        public void modifyProxyAccessRequestAsync(modifyProxyAccessRequest modifyProxyAccessRequest1) {
            this.modifyProxyAccessRequestAsync(modifyProxyAccessRequest1, null);
        }
        
        /// <summary>
        /// Reuses modifyProxyAccessRequestOperationCompleted after the first call. The delegate
        /// always targets this instance's callback.
        /// </summary>
        public void modifyProxyAccessRequestAsync(modifyProxyAccessRequest modifyProxyAccessRequest1, object userState) {
            if ((this.modifyProxyAccessRequestOperationCompleted == null)) {
                this.modifyProxyAccessRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyProxyAccessRequestOperationCompleted);
            }
            this.InvokeAsync(StringTable.Decoder.Get(10354), new object[] {
                        modifyProxyAccessRequest1}, this.modifyProxyAccessRequestOperationCompleted, userState);
        }
        
        private void OnmodifyProxyAccessRequestOperationCompleted(object arg) {
            if ((this.modifyProxyAccessRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyProxyAccessRequestCompleted(this, new modifyProxyAccessRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("modifySettingsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("modifySettingsResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public modifySettingsResponse modifySettingsRequest([System.Xml.Serialization.XmlElementAttribute("modifySettingsRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] modifySettingsRequest modifySettingsRequest1) {
            object[] results = this.Invoke(StringTable.Decoder.Get(10406), new object[] {
                        modifySettingsRequest1});
            return ((modifySettingsResponse)(results[0]));
        }
        
        public void modifySettingsRequestAsync(modifySettingsRequest modifySettingsRequest1) {
            this.modifySettingsRequestAsync(modifySettingsRequest1, null);
        }
        
        /// <summary>
        /// Starts the settings change asynchronously. The caller's thread is free as soon as
        /// InvokeAsync returns.
        /// </summary>
        public void modifySettingsRequestAsync(modifySettingsRequest modifySettingsRequest1, object userState) {
            if ((this.modifySettingsRequestOperationCompleted == null)) {
                this.modifySettingsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifySettingsRequestOperationCompleted);
            }
            this.InvokeAsync(StringTable.Decoder.Get(10452), new object[] {
                        modifySettingsRequest1}, this.modifySettingsRequestOperationCompleted, userState);
        }
        
        private void OnmodifySettingsRequestOperationCompleted(object arg) {
            if ((this.modifySettingsRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifySettingsRequestCompleted(this, new modifySettingsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("modifySignaturesRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("modifySignaturesResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public modifySignaturesResponse modifySignaturesRequest([System.Xml.Serialization.XmlElementAttribute("modifySignaturesRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] modifySignaturesRequest modifySignaturesRequest1) {
            object[] results = this.Invoke(StringTable.Decoder.Get(10498), new object[] {
                        modifySignaturesRequest1});
            return ((modifySignaturesResponse)(results[0]));
        }
        
        public void modifySignaturesRequestAsync(modifySignaturesRequest modifySignaturesRequest1) {
            this.modifySignaturesRequestAsync(modifySignaturesRequest1, null);
        }
        
        /// <summary>
        /// userState is not inspected here. It is only carried through InvokeAsync to the
        /// completion args.
        /// </summary>
        public void modifySignaturesRequestAsync(modifySignaturesRequest modifySignaturesRequest1, object userState) {
            if ((this.modifySignaturesRequestOperationCompleted == null)) {
                this.modifySignaturesRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifySignaturesRequestOperationCompleted);
            }
            this.InvokeAsync(StringTable.Decoder.Get(10548), new object[] {
                        modifySignaturesRequest1}, this.modifySignaturesRequestOperationCompleted, userState);
        }
        
        private void OnmodifySignaturesRequestOperationCompleted(object arg) {
            if ((this.modifySignaturesRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifySignaturesRequestCompleted(this, new modifySignaturesRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("moveItemRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("moveItemResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public moveItemResponse moveItemRequest([System.Xml.Serialization.XmlElementAttribute("moveItemRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] moveItemRequest moveItemRequest1) {
            object[] results = this.Invoke(StringTable.Decoder.Get(10598), new object[] {
                        moveItemRequest1});
            return ((moveItemResponse)(results[0]));
        }
        
        /// <summary>
        /// Null-state overload of the single-item move.
        /// </summary>
        public void moveItemRequestAsync(moveItemRequest moveItemRequest1) {
            this.moveItemRequestAsync(moveItemRequest1, null);
        }
        
        public void moveItemRequestAsync(moveItemRequest moveItemRequest1, object userState) {
            if ((this.moveItemRequestOperationCompleted == null)) {
                this.moveItemRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmoveItemRequestOperationCompleted);
            }
            this.InvokeAsync(StringTable.Decoder.Get(10632), new object[] {
                        moveItemRequest1}, this.moveItemRequestOperationCompleted, userState);
        }
        
        private void OnmoveItemRequestOperationCompleted(object arg) {
            if ((this.moveItemRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.moveItemRequestCompleted(this, new moveItemRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("moveItemsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("moveItemsResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public moveItemsResponse moveItemsRequest([System.Xml.Serialization.XmlArrayAttribute("moveItemsRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)] MoveItem[] moveItemsRequest1) {
            // The array sits as the single entry of the parameters object[]. Without this
            // wrapping, covariance would spread its items into separate parameters.
            object[] results = this.Invoke(StringTable.Decoder.Get(10666), new object[] {
                        moveItemsRequest1});
            return ((moveItemsResponse)(results[0]));
        }
        
        /// <summary>
        /// Passes the array through unchanged with a null userState.
        /// </summary>
        public void moveItemsRequestAsync(MoveItem[] moveItemsRequest1) {
            this.moveItemsRequestAsync(moveItemsRequest1, null);
        }
        
        public void moveItemsRequestAsync(MoveItem[] moveItemsRequest1, object userState) {
            if ((this.moveItemsRequestOperationCompleted == null)) {
                this.moveItemsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmoveItemsRequestOperationCompleted);
            }
            // The array is wrapped the same way as in the blocking call, so both paths send the
            // same body.
            this.InvokeAsync(StringTable.Decoder.Get(10702), new object[] {
                        moveItemsRequest1}, this.moveItemsRequestOperationCompleted, userState);
        }
        
        private void OnmoveItemsRequestOperationCompleted(object arg) {
            if ((this.moveItemsRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.moveItemsRequestCompleted(this, new moveItemsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("positionCursorRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("positionCursorResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public positionCursorResponse positionCursorRequest([System.Xml.Serialization.XmlElementAttribute("positionCursorRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] positionCursorRequest positionCursorRequest1) {
            object[] results = this.Invoke(StringTable.Decoder.Get(10738), new object[] {
                        positionCursorRequest1});
            return ((positionCursorResponse)(results[0]));
        }
        
        public void positionCursorRequestAsync(positionCursorRequest positionCursorRequest1) {
            this.positionCursorRequestAsync(positionCursorRequest1, null);
        }
        
        /// <summary>
        /// Async cursor positioning. Its completion comes back through
        /// positionCursorRequestCompletedEventArgs.
        /// </summary>
        public void positionCursorRequestAsync(positionCursorRequest positionCursorRequest1, object userState) {
            if ((this.positionCursorRequestOperationCompleted == null)) {
                this.positionCursorRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpositionCursorRequestOperationCompleted);
            }
            this.InvokeAsync(StringTable.Decoder.Get(10784), new object[] {
                        positionCursorRequest1}, this.positionCursorRequestOperationCompleted, userState);
        }
        
        private void OnpositionCursorRequestOperationCompleted(object arg) {
            if ((this.positionCursorRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.positionCursorRequestCompleted(this, new positionCursorRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("purgeDeletedItemsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("purgeDeletedItemsResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public purgeDeletedItemsResponse purgeDeletedItemsRequest([System.Xml.Serialization.XmlElementAttribute("purgeDeletedItemsRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] purgeDeletedItemsRequest purgeDeletedItemsRequest1) {
            object[] results = this.Invoke(StringTable.Decoder.Get(10830), new object[] {
                        purgeDeletedItemsRequest1});
            return ((purgeDeletedItemsResponse)(results[0]));
        }
        
        public void purgeDeletedItemsRequestAsync(purgeDeletedItemsRequest purgeDeletedItemsRequest1) {
            this.purgeDeletedItemsRequestAsync(purgeDeletedItemsRequest1, null);
        }
        
        /// <summary>
        /// Starts the purge without blocking. The delegate is cached in
        /// purgeDeletedItemsRequestOperationCompleted.
        /// </summary>
        public void purgeDeletedItemsRequestAsync(purgeDeletedItemsRequest purgeDeletedItemsRequest1, object userState) {
            if ((this.purgeDeletedItemsRequestOperationCompleted == null)) {
                this.purgeDeletedItemsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpurgeDeletedItemsRequestOperationCompleted);
            }
            this.InvokeAsync(StringTable.Decoder.Get(10882), new object[] {
                        purgeDeletedItemsRequest1}, this.purgeDeletedItemsRequestOperationCompleted, userState);
        }
        
        private void OnpurgeDeletedItemsRequestOperationCompleted(object arg) {
            if ((this.hb != null)) {
                // The cast relies on arg being the InvokeCompletedEventArgs that InvokeAsync
                // passes to its callback.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Repacks the four completion values into
                // purgeDeletedItemsRequestCompletedEventArgs in the usual order.
                this.hb(this, new purgeDeletedItemsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("purgeRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("purgeResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public purgeResponse purgeRequest([System.Xml.Serialization.XmlElementAttribute("purgeRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] purgeRequest purgeRequest1) {
            object[] results = this.Invoke(StringTable.Decoder.Get(10934), new object[] {
                        purgeRequest1});
            return ((purgeResponse)(results[0]));
        }
        
        public void purgeRequestAsync(purgeRequest purgeRequest1) {
            this.purgeRequestAsync(purgeRequest1, null);
        }
        
        /// <summary>
        /// Async purge. userState flows back unchanged to whoever receives the completion.
        /// </summary>
        public void purgeRequestAsync(purgeRequest purgeRequest1, object userState) {
            if ((this.purgeRequestOperationCompleted == null)) {
                this.purgeRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnpurgeRequestOperationCompleted);
            }
            this.InvokeAsync(StringTable.Decoder.Get(10962), new object[] {
                        purgeRequest1}, this.purgeRequestOperationCompleted, userState);
        }
        
        private void OnpurgeRequestOperationCompleted(object arg) {
            if ((this.hc != null)) {
                // Same cast as the other completion callbacks. Only the typed args class differs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds purgeRequestCompletedEventArgs from Results, Error, Cancelled and
                // UserState.
                this.hc(this, new purgeRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("readCursorRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("readCursorResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public readCursorResponse readCursorRequest([System.Xml.Serialization.XmlElementAttribute("readCursorRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] readCursorRequest readCursorRequest1) {
            object[] results = this.Invoke(StringTable.Decoder.Get(10990), new object[] {
                        readCursorRequest1});
            return ((readCursorResponse)(results[0]));
        }
        
        public void readCursorRequestAsync(readCursorRequest readCursorRequest1) {
            this.readCursorRequestAsync(readCursorRequest1, null);
        }
        
        /// <summary>
        /// Async cursor read, with its delegate cached in readCursorRequestOperationCompleted.
        /// </summary>
        public void readCursorRequestAsync(readCursorRequest readCursorRequest1, object userState) {
            if ((this.readCursorRequestOperationCompleted == null)) {
                this.readCursorRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnreadCursorRequestOperationCompleted);
            }
            this.InvokeAsync(StringTable.Decoder.Get(11028), new object[] {
                        readCursorRequest1}, this.readCursorRequestOperationCompleted, userState);
        }
        
        private void OnreadCursorRequestOperationCompleted(object arg) {
            if ((this.hd != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds readCursorRequestCompletedEventArgs from the completion values. The
                // response sits in Results.
                this.hd(this, new readCursorRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("removeCustomDefinitionRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("removeCustomDefinitionResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public removeCustomDefinitionResponse removeCustomDefinitionRequest([System.Xml.Serialization.XmlElementAttribute("removeCustomDefinitionRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] removeCustomDefinitionRequest removeCustomDefinitionRequest1) {
            object[] results = this.Invoke(StringTable.Decoder.Get(11066), new object[] {
                        removeCustomDefinitionRequest1});
            // The only value returned is the deserialized removeCustomDefinitionResponse at index
            // 0.
            return ((removeCustomDefinitionResponse)(results[0]));
        }
        
        public void removeCustomDefinitionRequestAsync(removeCustomDefinitionRequest removeCustomDefinitionRequest1) {
            this.removeCustomDefinitionRequestAsync(removeCustomDefinitionRequest1, null);
        }
        
        /// <summary>
        /// Async form of the removal. It caches its delegate on first use and passes the caller's
        /// state through.
        /// </summary>
        public void removeCustomDefinitionRequestAsync(removeCustomDefinitionRequest removeCustomDefinitionRequest1, object userState) {
            if ((this.removeCustomDefinitionRequestOperationCompleted == null)) {
                this.removeCustomDefinitionRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveCustomDefinitionRequestOperationCompleted);
            }
            // The cached delegate targets OnremoveCustomDefinitionRequestOperationCompleted, which
            // receives the completion values once the reply is read.
            this.InvokeAsync(StringTable.Decoder.Get(11128), new object[] {
                        removeCustomDefinitionRequest1}, this.removeCustomDefinitionRequestOperationCompleted, userState);
        }
    }
}

#pragma warning restore 1591
