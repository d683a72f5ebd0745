/*
 * Exposes a run of SOAP operations as client calls on a partial SoapHttpClientProtocol class: item
 * removal, junk entries, members, notifications, proxy access, proxy users, signatures, reply,
 * resend, resolve, restore, retract, send and timestamp. Each operation has a blocking form that
 * passes its one request object to Invoke and casts element 0 of the result. It also has a
 * callback form that passes the request to InvokeAsync with a SendOrPostCallback cached in a
 * field. When an async call ends, that callback wraps the framework's InvokeCompletedEventArgs in
 * an operation-specific args type and hands it to a two-letter field, but only if that field is
 * set. Every call sends this instance's session and gwTrace members as SOAP headers, so both must
 * hold the intended values before a call starts.
 */
namespace GWConnect2.WebReference {
    using System.Xml.Serialization;

    public partial class GroupWiseBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion target for the remove-custom-definition call. InvokeAsync posts it through
        /// the synchronization context captured when the call began, so in a UI app it runs on the
        /// thread that started the call.
        /// </summary>
        private void OnremoveCustomDefinitionRequestOperationCompleted(object arg) {
            // When he is null the outcome is dropped, including any Error or cancellation, and no
            // exception is thrown. The test comes first so nothing is built when nobody is
            // listening.
            if ((this.he != null)) {
                // The cast holds because InvokeAsync passes InvokeCompletedEventArgs to its
                // callback. Calling this method directly with any other object would throw
                // InvalidCastException here.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied across unchanged, so a failed
                // call reaches the listener as an Error value inside the args, not as an exception
                // thrown on this thread.
                this.he(this, new removeCustomDefinitionRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("removeItemRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("removeItemResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public removeItemResponse removeItemRequest([System.Xml.Serialization.XmlElementAttribute("removeItemRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] removeItemRequest removeItemRequest1) {
            // Invoke finds this method's serialization settings by the name string, so the string
            // must stay equal to the C# method name or the call fails before anything is sent. In
            // Bare, literal style removeItemRequest1 becomes the whole SOAP body. The session and
            // gwTrace members are read at this moment and sent as headers.
            object[] results = this.Invoke("removeItemRequest", new object[] {
                        removeItemRequest1});
            // Only the single response element is read: a reply holding one removeItemResponse
            // gives results of length 1, and results[0] is that object. A SOAP fault or transport
            // failure never reaches this line, because Invoke throws instead.
            return ((removeItemResponse)(results[0]));
        }
        
        /// <remarks/>
        public void removeItemRequestAsync(removeItemRequest removeItemRequest1) {
            // Delegates with userState null, for callers that do not need a state object to tell
            // this completion apart from others.
            this.removeItemRequestAsync(removeItemRequest1, null);
        }
        
        /// <remarks/>
        public void removeItemRequestAsync(removeItemRequest removeItemRequest1, object userState) {
            // The callback delegate is created on the first async remove-item call and reused
            // afterwards, so repeated calls do not allocate a new delegate each time.
            if ((this.removeItemRequestOperationCompleted == null)) {
                this.removeItemRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveItemRequestOperationCompleted);
            }
            // Returns at once while the request is serialized and sent in the background.
            // userState travels to the completion args and is also the key that CancelAsync uses
            // to pick out this call.
            this.InvokeAsync("removeItemRequest", new object[] {
                        removeItemRequest1}, this.removeItemRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the finished remove-item call and reports it through hf, the field the
        /// removeItem completion is bound to.
        /// </summary>
        private void OnremoveItemRequestOperationCompleted(object arg) {
            // A null hf means the response and any Error are discarded silently, so a caller
            // relying on the async form must attach a handler before starting the call.
            if ((this.hf != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The response object is left inside Results, where the new args type can reach
                // it. The original sender is replaced by this client instance.
                this.hf(this, new removeItemRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("removeItemsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("removeItemsResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public removeItemsResponse removeItemsRequest([System.Xml.Serialization.XmlElementAttribute("removeItemsRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] removeItemsRequest removeItemsRequest1) {
            // Same pattern for removing several items in one call: the request object is the
            // entire body, and the action name doubles as the lookup key for the method's
            // metadata.
            object[] results = this.Invoke("removeItemsRequest", new object[] {
                        removeItemsRequest1});
            // The cast to removeItemsResponse throws InvalidCastException if element 0 holds
            // another type. A null element is returned as null.
            return ((removeItemsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void removeItemsRequestAsync(removeItemsRequest removeItemsRequest1) {
            // Shorthand overload: equivalent to removeItemsRequestAsync(removeItemsRequest1,
            // null).
            this.removeItemsRequestAsync(removeItemsRequest1, null);
        }
        
        /// <remarks/>
        public void removeItemsRequestAsync(removeItemsRequest removeItemsRequest1, object userState) {
            // Lazy creation of the shared callback. After the first call this test is false and
            // the cached delegate is passed again.
            if ((this.removeItemsRequestOperationCompleted == null)) {
                this.removeItemsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveItemsRequestOperationCompleted);
            }
            // Starts the call without blocking. If the request cannot be sent, the failure arrives
            // later as Error in the completion args rather than being thrown here.
            this.InvokeAsync("removeItemsRequest", new object[] {
                        removeItemsRequest1}, this.removeItemsRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion for the batch remove, raised through hg. Each operation in this class reports
        /// through its own field, so listeners for one operation do not see another's results.
        /// </summary>
        private void OnremoveItemsRequestOperationCompleted(object arg) {
            // Skips everything when hg is null, which also means a failure of this call goes
            // unreported.
            if ((this.hg != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Cancelled flag is passed on as given, so a listener should check it and
                // Error before reading any result.
                this.hg(this, new removeItemsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("removeJunkEntryRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("removeJunkEntryResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public removeJunkEntryResponse removeJunkEntryRequest([System.Xml.Serialization.XmlElementAttribute("removeJunkEntryRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] removeJunkEntryRequest removeJunkEntryRequest1) {
            // Sends the junk-entry removal request as the bare SOAP body, with the same two
            // headers as every other operation here.
            object[] results = this.Invoke("removeJunkEntryRequest", new object[] {
                        removeJunkEntryRequest1});
            // Returns the deserialized removeJunkEntryResponse taken from the first and only
            // result slot.
            return ((removeJunkEntryResponse)(results[0]));
        }
        
        /// <remarks/>
        public void removeJunkEntryRequestAsync(removeJunkEntryRequest removeJunkEntryRequest1) {
            // Forwards with a null state object, so completion args for this call carry no caller
            // state.
            this.removeJunkEntryRequestAsync(removeJunkEntryRequest1, null);
        }
        
        /// <remarks/>
        public void removeJunkEntryRequestAsync(removeJunkEntryRequest removeJunkEntryRequest1, object userState) {
            // Builds the junk-entry callback only once; the field keeps the delegate for every
            // later call on this instance.
            if ((this.removeJunkEntryRequestOperationCompleted == null)) {
                this.removeJunkEntryRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveJunkEntryRequestOperationCompleted);
            }
            // The name string passed here must match the sync method removeJunkEntryRequest,
            // because InvokeAsync uses it to find the same serialization settings.
            this.InvokeAsync("removeJunkEntryRequest", new object[] {
                        removeJunkEntryRequest1}, this.removeJunkEntryRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the framework args for a junk-entry removal into
        /// removeJunkEntryRequestCompletedEventArgs and hands them to hh.
        /// </summary>
        private void OnremoveJunkEntryRequestOperationCompleted(object arg) {
            // With no value in hh the completion is a no-op.
            if ((this.hh != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // All four values from invokeArgs are passed in constructor order: Results, Error,
                // Cancelled, UserState.
                this.hh(this, new removeJunkEntryRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("removeMembersRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("removeMembersResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public removeMembersResponse removeMembersRequest([System.Xml.Serialization.XmlElementAttribute("removeMembersRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] removeMembersRequest removeMembersRequest1) {
            // Synchronous member removal: the thread waits until the reply is parsed or Invoke
            // throws.
            object[] results = this.Invoke("removeMembersRequest", new object[] {
                        removeMembersRequest1});
            // Casting element 0 gives the typed removeMembersResponse; the array never needs a
            // second slot because the Bare style returns one body element.
            return ((removeMembersResponse)(results[0]));
        }
        
        /// <remarks/>
        public void removeMembersRequestAsync(removeMembersRequest removeMembersRequest1) {
            // Null userState: for example, two calls made through this overload cannot be told
            // apart by state in their completion args.
            this.removeMembersRequestAsync(removeMembersRequest1, null);
        }
        
        /// <remarks/>
        public void removeMembersRequestAsync(removeMembersRequest removeMembersRequest1, object userState) {
            // The check and assignment are not locked, so two threads starting the first call
            // together may each create a delegate. Both delegates point to the same method, so
            // either one serves.
            if ((this.removeMembersRequestOperationCompleted == null)) {
                this.removeMembersRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveMembersRequestOperationCompleted);
            }
            // Hands the request, the cached callback and the caller's state to InvokeAsync, which
            // returns without waiting for the server.
            this.InvokeAsync("removeMembersRequest", new object[] {
                        removeMembersRequest1}, this.removeMembersRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Member-removal completion, reported through hi.
        /// </summary>
        private void OnremoveMembersRequestOperationCompleted(object arg) {
            // hi is read once for the test and again for the call, so a value changed between the
            // two reads is what gets used.
            if ((this.hi != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The wrapped args let a listener read the member-removal outcome in the form of
                // its own operation type.
                this.hi(this, new removeMembersRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("removeNotifyRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("removeNotifyResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public removeNotifyResponse removeNotifyRequest([System.Xml.Serialization.XmlElementAttribute("removeNotifyRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] removeNotifyRequest removeNotifyRequest1) {
            // Notification removal sent with the current session header. A session value changed
            // afterwards does not affect a call already made.
            object[] results = this.Invoke("removeNotifyRequest", new object[] {
                        removeNotifyRequest1});
            // Returns the removeNotifyResponse from slot 0 of the results.
            return ((removeNotifyResponse)(results[0]));
        }
        
        /// <remarks/>
        public void removeNotifyRequestAsync(removeNotifyRequest removeNotifyRequest1) {
            // Convenience overload that passes null as the state.
            this.removeNotifyRequestAsync(removeNotifyRequest1, null);
        }
        
        /// <remarks/>
        public void removeNotifyRequestAsync(removeNotifyRequest removeNotifyRequest1, object userState) {
            // The notification callback is cached on first use in
            // removeNotifyRequestOperationCompleted.
            if ((this.removeNotifyRequestOperationCompleted == null)) {
                this.removeNotifyRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveNotifyRequestOperationCompleted);
            }
            // The response for this call arrives at OnremoveNotifyRequestOperationCompleted, which
            // is posted back through the captured synchronization context.
            this.InvokeAsync("removeNotifyRequest", new object[] {
                        removeNotifyRequest1}, this.removeNotifyRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the notification-removal result for hj.
        /// </summary>
        private void OnremoveNotifyRequestOperationCompleted(object arg) {
            // Nothing happens when hj is null.
            if ((this.hj != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The new args object carries the same four values as invokeArgs, so there is no
                // loss between the framework form and the typed form.
                this.hj(this, new removeNotifyRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("removeProxyAccessRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("removeProxyAccessResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public removeProxyAccessResponse removeProxyAccessRequest([System.Xml.Serialization.XmlElementAttribute("removeProxyAccessRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] removeProxyAccessRequest removeProxyAccessRequest1) {
            // Proxy-access removal: the attribute marks the SOAP action and names the response
            // element, and Invoke applies both when it builds and reads the message.
            object[] results = this.Invoke("removeProxyAccessRequest", new object[] {
                        removeProxyAccessRequest1});
            // removeProxyAccessResponse is taken from the first result. Any fault is thrown by
            // Invoke before this line is reached.
            return ((removeProxyAccessResponse)(results[0]));
        }
        
        /// <remarks/>
        public void removeProxyAccessRequestAsync(removeProxyAccessRequest removeProxyAccessRequest1) {
            // Forwards to the two-argument form with no state object.
            this.removeProxyAccessRequestAsync(removeProxyAccessRequest1, null);
        }
        
        /// <remarks/>
        public void removeProxyAccessRequestAsync(removeProxyAccessRequest removeProxyAccessRequest1, object userState) {
            // Reuses the proxy-access callback after the first call, so all calls of this
            // operation share one delegate.
            if ((this.removeProxyAccessRequestOperationCompleted == null)) {
                this.removeProxyAccessRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveProxyAccessRequestOperationCompleted);
            }
            // Queues the proxy-access call; control returns to the caller before the server
            // answers.
            this.InvokeAsync("removeProxyAccessRequest", new object[] {
                        removeProxyAccessRequest1}, this.removeProxyAccessRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Proxy-access completion, delivered through hk.
        /// </summary>
        private void OnremoveProxyAccessRequestOperationCompleted(object arg) {
            // Without a value in hk the result is discarded.
            if ((this.hk != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds removeProxyAccessRequestCompletedEventArgs from the framework values and
                // passes this client as the sender.
                this.hk(this, new removeProxyAccessRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("removeProxyUserRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("removeProxyUserResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public removeProxyUserResponse removeProxyUserRequest([System.Xml.Serialization.XmlElementAttribute("removeProxyUserRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] removeProxyUserRequest removeProxyUserRequest1) {
            // Proxy-user removal, sent and parsed the same way as the proxy-access call but under
            // its own action name and element names.
            object[] results = this.Invoke("removeProxyUserRequest", new object[] {
                        removeProxyUserRequest1});
            // The cast gives removeProxyUserResponse; a wrong element type in the reply surfaces
            // as InvalidCastException at this point.
            return ((removeProxyUserResponse)(results[0]));
        }
        
        /// <remarks/>
        public void removeProxyUserRequestAsync(removeProxyUserRequest removeProxyUserRequest1) {
            // State-less shorthand for the proxy-user async call.
            this.removeProxyUserRequestAsync(removeProxyUserRequest1, null);
        }
        
        /// <remarks/>
        public void removeProxyUserRequestAsync(removeProxyUserRequest removeProxyUserRequest1, object userState) {
            // Creates the proxy-user callback once and stores it for reuse.
            if ((this.removeProxyUserRequestOperationCompleted == null)) {
                this.removeProxyUserRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveProxyUserRequestOperationCompleted);
            }
            // Starts the proxy-user call in the background, keyed by userState for CancelAsync.
            this.InvokeAsync("removeProxyUserRequest", new object[] {
                        removeProxyUserRequest1}, this.removeProxyUserRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for proxy-user removal, raised through hl.
        /// </summary>
        private void OnremoveProxyUserRequestOperationCompleted(object arg) {
            // A missing hl leaves the outcome unseen.
            if ((this.hl != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies the four completion values into removeProxyUserRequestCompletedEventArgs.
                this.hl(this, new removeProxyUserRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("removeSignatureRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("removeSignatureResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public removeSignatureResponse removeSignatureRequest([System.Xml.Serialization.XmlElementAttribute("removeSignatureRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] removeSignatureRequest removeSignatureRequest1) {
            // Signature removal, a blocking call that sends removeSignatureRequest1 as the body.
            object[] results = this.Invoke("removeSignatureRequest", new object[] {
                        removeSignatureRequest1});
            // Returns the parsed removeSignatureResponse from the single result slot.
            return ((removeSignatureResponse)(results[0]));
        }
        
        /// <remarks/>
        public void removeSignatureRequestAsync(removeSignatureRequest removeSignatureRequest1) {
            // Passes null as the state on to the full overload.
            this.removeSignatureRequestAsync(removeSignatureRequest1, null);
        }
        
        /// <remarks/>
        public void removeSignatureRequestAsync(removeSignatureRequest removeSignatureRequest1, object userState) {
            // The signature callback is built on demand and then kept in its field.
            if ((this.removeSignatureRequestOperationCompleted == null)) {
                this.removeSignatureRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnremoveSignatureRequestOperationCompleted);
            }
            // Begins the signature removal and returns immediately; the completion goes to
            // OnremoveSignatureRequestOperationCompleted.
            this.InvokeAsync("removeSignatureRequest", new object[] {
                        removeSignatureRequest1}, this.removeSignatureRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Signature-removal completion, reported through hm.
        /// </summary>
        private void OnremoveSignatureRequestOperationCompleted(object arg) {
            // Only a set hm receives the outcome.
            if ((this.hm != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results stay in object form here; the typed args built from them are what a
                // listener reads.
                this.hm(this, new removeSignatureRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("replyRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("replyResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public replyResponse replyRequest([System.Xml.Serialization.XmlElementAttribute("replyRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] replyRequest replyRequest1) {
            // Reply operation: replyRequest1 is serialized as the entire body, and the session
            // header marks which session the reply belongs to on the server side.
            object[] results = this.Invoke("replyRequest", new object[] {
                        replyRequest1});
            // Returns the replyResponse found in results[0].
            return ((replyResponse)(results[0]));
        }
        
        /// <remarks/>
        public void replyRequestAsync(replyRequest replyRequest1) {
            // Shorthand that starts a reply with no state object.
            this.replyRequestAsync(replyRequest1, null);
        }
        
        /// <remarks/>
        public void replyRequestAsync(replyRequest replyRequest1, object userState) {
            // Lazy cache of the reply callback; later reply calls skip the allocation.
            if ((this.replyRequestOperationCompleted == null)) {
                this.replyRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnreplyRequestOperationCompleted);
            }
            // Sends the reply in the background; an Error or cancellation is reported through the
            // callback, not thrown here.
            this.InvokeAsync("replyRequest", new object[] {
                        replyRequest1}, this.replyRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reply completion, handed to hn.
        /// </summary>
        private void OnreplyRequestOperationCompleted(object arg) {
            // If hn is null the reply outcome is dropped.
            if ((this.hn != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The four values become replyRequestCompletedEventArgs with this client as the
                // sender.
                this.hn(this, new replyRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("resendRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("resendResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public resendResponse resendRequest([System.Xml.Serialization.XmlElementAttribute("resendRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] resendRequest resendRequest1) {
            // Resend operation, blocking until the response is parsed or Invoke throws.
            object[] results = this.Invoke("resendRequest", new object[] {
                        resendRequest1});
            // Gives back the resendResponse from the first result.
            return ((resendResponse)(results[0]));
        }
        
        /// <remarks/>
        public void resendRequestAsync(resendRequest resendRequest1) {
            // Delegates with a null state object.
            this.resendRequestAsync(resendRequest1, null);
        }
        
        /// <remarks/>
        public void resendRequestAsync(resendRequest resendRequest1, object userState) {
            // The resend callback is created once per client instance.
            if ((this.resendRequestOperationCompleted == null)) {
                this.resendRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnresendRequestOperationCompleted);
            }
            // Starts the resend call; the caller's state is returned unchanged in the completion
            // args.
            this.InvokeAsync("resendRequest", new object[] {
                        resendRequest1}, this.resendRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Resend completion, raised through ho.
        /// </summary>
        private void OnresendRequestOperationCompleted(object arg) {
            // Nothing is reported when ho is null.
            if ((this.ho != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the framework values as resendRequestCompletedEventArgs.
                this.ho(this, new resendRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("resolveRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("resolveResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public resolveResponse resolveRequest([System.Xml.Serialization.XmlElementAttribute("resolveRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] resolveRequest resolveRequest1) {
            // Resolve operation sent as a bare literal body, with the session and gwTrace headers
            // attached from the current member values.
            object[] results = this.Invoke("resolveRequest", new object[] {
                        resolveRequest1});
            // resolveResponse is read from slot 0, which holds the whole response body element.
            return ((resolveResponse)(results[0]));
        }
        
        /// <remarks/>
        public void resolveRequestAsync(resolveRequest resolveRequest1) {
            // Passes null as the state for the resolve call.
            this.resolveRequestAsync(resolveRequest1, null);
        }
        
        /// <remarks/>
        public void resolveRequestAsync(resolveRequest resolveRequest1, object userState) {
            // Builds the resolve callback on first use and keeps it afterwards.
            if ((this.resolveRequestOperationCompleted == null)) {
                this.resolveRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnresolveRequestOperationCompleted);
            }
            // The resolve request runs asynchronously, and the result is posted to
            // OnresolveRequestOperationCompleted.
            this.InvokeAsync("resolveRequest", new object[] {
                        resolveRequest1}, this.resolveRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Resolve completion, delivered to hp.
        /// </summary>
        private void OnresolveRequestOperationCompleted(object arg) {
            // A null hp discards the resolve outcome.
            if ((this.hp != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed resolve args carry Results, Error, Cancelled and UserState exactly as
                // received.
                this.hp(this, new resolveRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("restoreItemRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("restoreItemResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public restoreItemResponse restoreItemRequest([System.Xml.Serialization.XmlElementAttribute("restoreItemRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] restoreItemRequest restoreItemRequest1) {
            // Restore-item operation, blocking; the request object forms the complete body of the
            // SOAP message.
            object[] results = this.Invoke("restoreItemRequest", new object[] {
                        restoreItemRequest1});
            // Returns restoreItemResponse, or null if the first result slot is null.
            return ((restoreItemResponse)(results[0]));
        }
        
        /// <remarks/>
        public void restoreItemRequestAsync(restoreItemRequest restoreItemRequest1) {
            // Null-state shorthand for the restore call.
            this.restoreItemRequestAsync(restoreItemRequest1, null);
        }
        
        /// <remarks/>
        public void restoreItemRequestAsync(restoreItemRequest restoreItemRequest1, object userState) {
            // Caches the restore callback after the first async restore.
            if ((this.restoreItemRequestOperationCompleted == null)) {
                this.restoreItemRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnrestoreItemRequestOperationCompleted);
            }
            // Begins the restore without waiting for the server.
            this.InvokeAsync("restoreItemRequest", new object[] {
                        restoreItemRequest1}, this.restoreItemRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Restore completion, reported through hq.
        /// </summary>
        private void OnrestoreItemRequestOperationCompleted(object arg) {
            // Skipped entirely when hq is null.
            if ((this.hq != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Produces restoreItemRequestCompletedEventArgs from the four framework values.
                this.hq(this, new restoreItemRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("retractRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("retractResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public retractResponse retractRequest([System.Xml.Serialization.XmlElementAttribute("retractRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] retractRequest retractRequest1) {
            // Retract operation; like every call here, it fails before sending if the name string
            // no longer matches a method of this class.
            object[] results = this.Invoke("retractRequest", new object[] {
                        retractRequest1});
            // Casts the first result to retractResponse.
            return ((retractResponse)(results[0]));
        }
        
        /// <remarks/>
        public void retractRequestAsync(retractRequest retractRequest1) {
            // Forwards with null state.
            this.retractRequestAsync(retractRequest1, null);
        }
        
        /// <remarks/>
        public void retractRequestAsync(retractRequest retractRequest1, object userState) {
            // The retract callback is made once and reused.
            if ((this.retractRequestOperationCompleted == null)) {
                this.retractRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnretractRequestOperationCompleted);
            }
            // Starts the retract call in the background with the caller's userState attached.
            this.InvokeAsync("retractRequest", new object[] {
                        retractRequest1}, this.retractRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Retract completion, passed to hr.
        /// </summary>
        private void OnretractRequestOperationCompleted(object arg) {
            // No handler in hr means no notification.
            if ((this.hr != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the retract outcome in its typed args, with this client as the sender.
                this.hr(this, new retractRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("sendItemRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("sendItemResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public sendItemResponse sendItemRequest([System.Xml.Serialization.XmlElementAttribute("sendItemRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] sendItemRequest sendItemRequest1) {
            // Send-item operation: the thread blocks until the server's sendItemResponse is parsed
            // or an exception is thrown.
            object[] results = this.Invoke("sendItemRequest", new object[] {
                        sendItemRequest1});
            // Returns the sendItemResponse from results[0].
            return ((sendItemResponse)(results[0]));
        }
        
        /// <remarks/>
        public void sendItemRequestAsync(sendItemRequest sendItemRequest1) {
            // Shorthand that passes null as the state for a send.
            this.sendItemRequestAsync(sendItemRequest1, null);
        }
        
        /// <remarks/>
        public void sendItemRequestAsync(sendItemRequest sendItemRequest1, object userState) {
            // The send callback is created on the first async send and kept in its field.
            if ((this.sendItemRequestOperationCompleted == null)) {
                this.sendItemRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendItemRequestOperationCompleted);
            }
            // Queues the send; errors arrive later in the completion args.
            this.InvokeAsync("sendItemRequest", new object[] {
                        sendItemRequest1}, this.sendItemRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Send completion, raised through hs.
        /// </summary>
        private void OnsendItemRequestOperationCompleted(object arg) {
            // When hs is null the send result goes unreported.
            if ((this.hs != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds sendItemRequestCompletedEventArgs from the completion values.
                this.hs(this, new sendItemRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("setTimestampRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("setTimestampResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public setTimestampResponse setTimestampRequest([System.Xml.Serialization.XmlElementAttribute("setTimestampRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] setTimestampRequest setTimestampRequest1) {
            // Timestamp operation, sent with the same headers and in the same bare literal style
            // as the rest.
            object[] results = this.Invoke("setTimestampRequest", new object[] {
                        setTimestampRequest1});
            // Returns the setTimestampResponse taken from slot 0.
            return ((setTimestampResponse)(results[0]));
        }
        
        /// <remarks/>
        public void setTimestampRequestAsync(setTimestampRequest setTimestampRequest1) {
            // Forwards to the state-taking overload with null.
            this.setTimestampRequestAsync(setTimestampRequest1, null);
        }
        
        /// <remarks/>
        public void setTimestampRequestAsync(setTimestampRequest setTimestampRequest1, object userState) {
            // Caches a delegate bound to OnsetTimestampRequestOperationCompleted on the first
            // async timestamp call.
            if ((this.setTimestampRequestOperationCompleted == null)) {
                this.setTimestampRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetTimestampRequestOperationCompleted);
            }
            // Starts the timestamp call and returns at once; the outcome is posted to the cached
            // callback together with userState.
            this.InvokeAsync("setTimestampRequest", new object[] {
                        setTimestampRequest1}, this.setTimestampRequestOperationCompleted, userState);
        }
    }
}
