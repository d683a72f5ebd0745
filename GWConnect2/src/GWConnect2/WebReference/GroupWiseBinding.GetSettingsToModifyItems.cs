/*
 * Client-side SOAP operations for a GroupWise web service, each a thin wrapper over the
 * SoapHttpClientProtocol base class. Most operations come in a blocking form and an event-based
 * form. The blocking form calls Invoke and casts the first result. The event-based form calls
 * InvokeAsync; a private handler then raises a typed Completed event. Each handler's delegate is
 * kept in a per-operation field that is created on the first asynchronous call and reused after
 * that. Every operation declared with SOAP attributes here sends the gwTrace header, and every one
 * except login also sends the session header.
 */
namespace GWConnect2.WebReference {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class GroupWiseBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void getRuleListRequestAsync(getRuleListRequest getRuleListRequest1, object userState) {
            // The callback field is checked first so that the delegate is created only once. Later
            // asynchronous rule-list calls reuse the same SendOrPostCallback instead of building a
            // new one each time.
            if ((this.getRuleListRequestOperationCompleted == null)) {
                // The delegate points at the private handler below. That handler turns the base
                // class's general completion arguments into the typed event for this operation.
                this.getRuleListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetRuleListRequestOperationCompleted);
            }
            // InvokeAsync returns at once. The string names the proxy method whose SOAP attributes
            // describe the message, and the base class looks that method up by name at run time.
            // userState comes back unchanged on the Completed event, so callers can match replies
            // to their own overlapping calls.
            this.InvokeAsync("getRuleListRequest", new object[] {
                        getRuleListRequest1}, this.getRuleListRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// The base class calls this when the rule-list request finishes, fails or is cancelled.
        /// arg is the InvokeCompletedEventArgs that the base class built for that call.
        /// </summary>
        private void OngetRuleListRequestOperationCompleted(object arg) {
            // If no handler is subscribed, the outcome is dropped and nobody is told, including
            // any error or cancellation.
            if ((this.getRuleListRequestCompleted != null)) {
                // This cast relies on the base class always passing InvokeCompletedEventArgs to
                // callbacks registered through InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are passed through unchanged. The event
                // fires with this proxy as its sender.
                this.getRuleListRequestCompleted(this, new getRuleListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getSettingsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getSettingsResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        public getSettingsResponse getSettingsRequest([System.Xml.Serialization.XmlElementAttribute("getSettingsRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getSettingsRequest getSettingsRequest1) {
            // Invoke serializes the request object as the SOAP body and writes the gwTrace and
            // session headers from the matching members. It then posts the message over HTTP and
            // blocks until the reply is deserialized. A SOAP fault from the server comes back as a
            // thrown exception, not as a return value.
            object[] results = this.Invoke("getSettingsRequest", new object[] {
                        getSettingsRequest1});
            // The parameter style is bare and there are no out parameters, so the reply body maps
            // to exactly one value. Index zero is therefore the whole getSettingsResponse.
            return ((getSettingsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getSettingsRequestAsync(getSettingsRequest getSettingsRequest1) {
            // This overload passes a null userState. The Completed event then carries a null
            // UserState, so the caller cannot tell this call apart from other pending settings
            // calls by that value.
            this.getSettingsRequestAsync(getSettingsRequest1, null);
        }
        
        /// <remarks/>
        public void getSettingsRequestAsync(getSettingsRequest getSettingsRequest1, object userState) {
            // The settings callback is built here the first time it is needed and kept in its
            // field for every later call on this proxy instance.
            if ((this.getSettingsRequestOperationCompleted == null)) {
                this.getSettingsRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSettingsRequestOperationCompleted);
            }
            // The call is queued and this method returns before any network traffic finishes. The
            // reply arrives only through getSettingsRequestCompleted.
            this.InvokeAsync("getSettingsRequest", new object[] {
                        getSettingsRequest1}, this.getSettingsRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on completion of an asynchronous settings call. The callback is posted through the
        /// synchronization context captured when the call started, so in a UI app it normally runs
        /// on the starting thread.
        /// </summary>
        private void OngetSettingsRequestOperationCompleted(object arg) {
            if ((this.getSettingsRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A new typed args object is made for each completion. The raw Results array is
                // handed over as it is for the args class to read.
                this.getSettingsRequestCompleted(this, new getSettingsRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getSignaturesRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getSignaturesResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        public getSignaturesResponse getSignaturesRequest([System.Xml.Serialization.XmlElementAttribute("getSignaturesRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getSignaturesRequest getSignaturesRequest1) {
            // This is a blocking call, like the other synchronous operations here. The session
            // member's value at call time is what gets sent, so changing it on another thread
            // during the call can affect what the server sees.
            object[] results = this.Invoke("getSignaturesRequest", new object[] {
                        getSignaturesRequest1});
            // The cast to getSignaturesResponse throws InvalidCastException if the deserialized
            // value is of another type. This can only happen if the return element mapping above
            // is changed.
            return ((getSignaturesResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getSignaturesRequestAsync(getSignaturesRequest getSignaturesRequest1) {
            // This overload passes a null user state, so the Completed event's UserState will be
            // null for this signatures call.
            this.getSignaturesRequestAsync(getSignaturesRequest1, null);
        }
        
        /// <remarks/>
        public void getSignaturesRequestAsync(getSignaturesRequest getSignaturesRequest1, object userState) {
            // The signatures callback is created lazily, which means an instance that is only ever
            // used synchronously never allocates it.
            if ((this.getSignaturesRequestOperationCompleted == null)) {
                this.getSignaturesRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSignaturesRequestOperationCompleted);
            }
            // The request object is wrapped in a one-element array because the base class takes
            // the operation's parameters positionally. Here the bare parameter style has a single
            // parameter.
            this.InvokeAsync("getSignaturesRequest", new object[] {
                        getSignaturesRequest1}, this.getSignaturesRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// This handler does not look at Error or Cancelled itself. It leaves those checks to
        /// whoever subscribes to getSignaturesRequestCompleted.
        /// </summary>
        private void OngetSignaturesRequestOperationCompleted(object arg) {
            if ((this.getSignaturesRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getSignaturesRequestCompleted(this, new getSignaturesRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getStringRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getStringResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        public getStringResponse getStringRequest([System.Xml.Serialization.XmlElementAttribute("getStringRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getStringRequest getStringRequest1) {
            // Sends one getStringRequest element in the methods namespace as the body, as set by
            // the parameter's XmlElementAttribute. The server's reply is expected to be a
            // getStringResponse element in the same namespace.
            object[] results = this.Invoke("getStringRequest", new object[] {
                        getStringRequest1});
            // Index zero holds the deserialized getStringResponse because it is the method's only
            // return value.
            return ((getStringResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getStringRequestAsync(getStringRequest getStringRequest1) {
            // This overload passes a null user state to the two-argument overload below.
            this.getStringRequestAsync(getStringRequest1, null);
        }
        
        /// <remarks/>
        public void getStringRequestAsync(getStringRequest getStringRequest1, object userState) {
            // The callback field is shared by every asynchronous getString call on this proxy.
            // Only the first call assigns it.
            if ((this.getStringRequestOperationCompleted == null)) {
                this.getStringRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetStringRequestOperationCompleted);
            }
            // The operation name passed here must stay the same as the synchronous method's name.
            // The base class uses it to find the SOAP metadata for the message.
            this.InvokeAsync("getStringRequest", new object[] {
                        getStringRequest1}, this.getStringRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// This completion handler is private and is reached only through the cached callback
        /// delegate, never called directly.
        /// </summary>
        private void OngetStringRequestOperationCompleted(object arg) {
            if ((this.getStringRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getStringRequestCompleted(this, new getStringRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getTimestampRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getTimestampResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        public getTimestampResponse getTimestampRequest([System.Xml.Serialization.XmlElementAttribute("getTimestampRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getTimestampRequest getTimestampRequest1) {
            // The timestamp request is sent with the same header pair as the other session-bound
            // operations: gwTrace and session.
            object[] results = this.Invoke("getTimestampRequest", new object[] {
                        getTimestampRequest1});
            // The single result is cast to getTimestampResponse. A fault never reaches this line
            // because Invoke throws first.
            return ((getTimestampResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getTimestampRequestAsync(getTimestampRequest getTimestampRequest1) {
            // This overload passes a null user state for timestamp calls.
            this.getTimestampRequestAsync(getTimestampRequest1, null);
        }
        
        /// <remarks/>
        public void getTimestampRequestAsync(getTimestampRequest getTimestampRequest1, object userState) {
            // The callback is created only if none exists yet, so repeated timestamp calls do not
            // replace it.
            if ((this.getTimestampRequestOperationCompleted == null)) {
                this.getTimestampRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetTimestampRequestOperationCompleted);
            }
            this.InvokeAsync("getTimestampRequest", new object[] {
                        getTimestampRequest1}, this.getTimestampRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises getTimestampRequestCompleted only when something is subscribed. Otherwise the
        /// finished call has no visible effect.
        /// </summary>
        private void OngetTimestampRequestOperationCompleted(object arg) {
            if ((this.getTimestampRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getTimestampRequestCompleted(this, new getTimestampRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getTimezoneListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getTimezoneListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        public getTimezoneListResponse getTimezoneListRequest([System.Xml.Serialization.XmlElementAttribute("getTimezoneListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getTimezoneListRequest getTimezoneListRequest1) {
            // A blocking request for the timezone list. The thread waits until the whole response
            // has arrived and been deserialized.
            object[] results = this.Invoke("getTimezoneListRequest", new object[] {
                        getTimezoneListRequest1});
            // Returns the typed timezone list response, which is taken from the first and only
            // result slot.
            return ((getTimezoneListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getTimezoneListRequestAsync(getTimezoneListRequest getTimezoneListRequest1) {
            // This overload passes a null user state for timezone list calls.
            this.getTimezoneListRequestAsync(getTimezoneListRequest1, null);
        }
        
        /// <remarks/>
        public void getTimezoneListRequestAsync(getTimezoneListRequest getTimezoneListRequest1, object userState) {
            if ((this.getTimezoneListRequestOperationCompleted == null)) {
                this.getTimezoneListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetTimezoneListRequestOperationCompleted);
            }
            // The call is queued with the cached callback. Its outcome is reported later through
            // getTimezoneListRequestCompleted.
            this.InvokeAsync("getTimezoneListRequest", new object[] {
                        getTimezoneListRequest1}, this.getTimezoneListRequestOperationCompleted, userState);
        }
        
        private void OngetTimezoneListRequestOperationCompleted(object arg) {
            if ((this.getTimezoneListRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base class's results in getTimezoneListRequestCompletedEventArgs. Any
                // error travels in Error rather than being thrown here.
                this.getTimezoneListRequestCompleted(this, new getTimezoneListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getUnreadRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getUnreadResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        public getUnreadResponse getUnreadRequest([System.Xml.Serialization.XmlElementAttribute("getUnreadRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getUnreadRequest getUnreadRequest1) {
            // A blocking unread request. Headers and body are serialized just as for the other
            // attributed operations here.
            object[] results = this.Invoke("getUnreadRequest", new object[] {
                        getUnreadRequest1});
            // The reply's single value is cast to getUnreadResponse.
            return ((getUnreadResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getUnreadRequestAsync(getUnreadRequest getUnreadRequest1) {
            // This overload passes a null user state for unread calls.
            this.getUnreadRequestAsync(getUnreadRequest1, null);
        }
        
        /// <remarks/>
        public void getUnreadRequestAsync(getUnreadRequest getUnreadRequest1, object userState) {
            // The delegate for unread completions is created once per proxy instance, then reused.
            if ((this.getUnreadRequestOperationCompleted == null)) {
                this.getUnreadRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUnreadRequestOperationCompleted);
            }
            this.InvokeAsync("getUnreadRequest", new object[] {
                        getUnreadRequest1}, this.getUnreadRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for unread calls. With no subscriber, the response is thrown away.
        /// </summary>
        private void OngetUnreadRequestOperationCompleted(object arg) {
            if ((this.getUnreadRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getUnreadRequestCompleted(this, new getUnreadRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getUserListRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("getUserListResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        public getUserListResponse getUserListRequest([System.Xml.Serialization.XmlElementAttribute("getUserListRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] getUserListRequest getUserListRequest1) {
            // A blocking user list request carrying both gwTrace and session headers.
            object[] results = this.Invoke("getUserListRequest", new object[] {
                        getUserListRequest1});
            // The first result is returned as getUserListResponse.
            return ((getUserListResponse)(results[0]));
        }
        
        /// <remarks/>
        public void getUserListRequestAsync(getUserListRequest getUserListRequest1) {
            // This overload passes a null user state for user list calls.
            this.getUserListRequestAsync(getUserListRequest1, null);
        }
        
        /// <remarks/>
        public void getUserListRequestAsync(getUserListRequest getUserListRequest1, object userState) {
            if ((this.getUserListRequestOperationCompleted == null)) {
                this.getUserListRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUserListRequestOperationCompleted);
            }
            // The user list call is queued asynchronously. userState identifies it on the
            // Completed event.
            this.InvokeAsync("getUserListRequest", new object[] {
                        getUserListRequest1}, this.getUserListRequestOperationCompleted, userState);
        }
        
        private void OngetUserListRequestOperationCompleted(object arg) {
            if ((this.getUserListRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands Results, Error, Cancelled and UserState on to the typed user list event
                // args without changes.
                this.getUserListRequestCompleted(this, new getUserListRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("loginRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("loginResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        public loginResponse loginRequest([System.Xml.Serialization.XmlElementAttribute("loginRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] loginRequest loginRequest1) {
            // Unlike the other operations here, login has no session header attribute. No session
            // header is written whatever the session member holds, and only gwTrace is sent along
            // with the loginRequest body.
            object[] results = this.Invoke("loginRequest", new object[] {
                        loginRequest1});
            // The deserialized loginResponse sits in slot zero of the results array.
            return ((loginResponse)(results[0]));
        }
        
        /// <remarks/>
        public void loginRequestAsync(loginRequest loginRequest1) {
            // This overload passes a null user state to the asynchronous login overload.
            this.loginRequestAsync(loginRequest1, null);
        }
        
        /// <remarks/>
        public void loginRequestAsync(loginRequest loginRequest1, object userState) {
            if ((this.loginRequestOperationCompleted == null)) {
                this.loginRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnloginRequestOperationCompleted);
            }
            // The login request is queued without a session header, just as in the blocking form,
            // because both use the same method metadata.
            this.InvokeAsync("loginRequest", new object[] {
                        loginRequest1}, this.loginRequestOperationCompleted, userState);
        }
        
        private void OnloginRequestOperationCompleted(object arg) {
            if ((this.loginRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises loginRequestCompleted. Subscribers must check Error, because a failed
                // login arrives here rather than as a thrown exception.
                this.loginRequestCompleted(this, new loginRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("logoutRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("logoutResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        public logoutResponse logoutRequest([System.Xml.Serialization.XmlElementAttribute("logoutRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] logoutRequest logoutRequest1) {
            // Logout sends the session header, so whatever value the session member holds goes
            // with the request.
            object[] results = this.Invoke("logoutRequest", new object[] {
                        logoutRequest1});
            // The single result is returned as logoutResponse.
            return ((logoutResponse)(results[0]));
        }
        
        /// <remarks/>
        public void logoutRequestAsync(logoutRequest logoutRequest1) {
            // This overload passes a null user state for logout calls.
            this.logoutRequestAsync(logoutRequest1, null);
        }
        
        /// <remarks/>
        public void logoutRequestAsync(logoutRequest logoutRequest1, object userState) {
            if ((this.logoutRequestOperationCompleted == null)) {
                this.logoutRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlogoutRequestOperationCompleted);
            }
            // The logout call is queued. Its completion arrives through the cached logout
            // callback.
            this.InvokeAsync("logoutRequest", new object[] {
                        logoutRequest1}, this.logoutRequestOperationCompleted, userState);
        }
        
        private void OnlogoutRequestOperationCompleted(object arg) {
            if ((this.logoutRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.logoutRequestCompleted(this, new logoutRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("markPrivateRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("markPrivateResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        public markPrivateResponse markPrivateRequest([System.Xml.Serialization.XmlElementAttribute("markPrivateRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] markPrivateRequest markPrivateRequest1) {
            // A blocking markPrivate request, sent with gwTrace and session headers.
            object[] results = this.Invoke("markPrivateRequest", new object[] {
                        markPrivateRequest1});
            // The reply is cast to markPrivateResponse from the first result slot.
            return ((markPrivateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void markPrivateRequestAsync(markPrivateRequest markPrivateRequest1) {
            // This overload passes a null user state for markPrivate calls.
            this.markPrivateRequestAsync(markPrivateRequest1, null);
        }
        
        /// <remarks/>
        public void markPrivateRequestAsync(markPrivateRequest markPrivateRequest1, object userState) {
            if ((this.markPrivateRequestOperationCompleted == null)) {
                this.markPrivateRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmarkPrivateRequestOperationCompleted);
            }
            this.InvokeAsync("markPrivateRequest", new object[] {
                        markPrivateRequest1}, this.markPrivateRequestOperationCompleted, userState);
        }
        
        private void OnmarkPrivateRequestOperationCompleted(object arg) {
            if ((this.markPrivateRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports a completed markPrivate call to subscribers. It does nothing when there
                // are none.
                this.markPrivateRequestCompleted(this, new markPrivateRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("markUnPrivateRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("markUnPrivateResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        public markUnPrivateResponse markUnPrivateRequest([System.Xml.Serialization.XmlElementAttribute("markUnPrivateRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] markUnPrivateRequest markUnPrivateRequest1) {
            // A blocking markUnPrivate request, which reverses markPrivate. Its body and header
            // handling are the same.
            object[] results = this.Invoke("markUnPrivateRequest", new object[] {
                        markUnPrivateRequest1});
            // Slot zero holds the deserialized markUnPrivateResponse.
            return ((markUnPrivateResponse)(results[0]));
        }
        
        /// <remarks/>
        public void markUnPrivateRequestAsync(markUnPrivateRequest markUnPrivateRequest1) {
            // This overload passes a null user state for markUnPrivate calls.
            this.markUnPrivateRequestAsync(markUnPrivateRequest1, null);
        }
        
        /// <remarks/>
        public void markUnPrivateRequestAsync(markUnPrivateRequest markUnPrivateRequest1, object userState) {
            if ((this.markUnPrivateRequestOperationCompleted == null)) {
                this.markUnPrivateRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmarkUnPrivateRequestOperationCompleted);
            }
            this.InvokeAsync("markUnPrivateRequest", new object[] {
                        markUnPrivateRequest1}, this.markUnPrivateRequestOperationCompleted, userState);
        }
        
        private void OnmarkUnPrivateRequestOperationCompleted(object arg) {
            if ((this.markUnPrivateRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds the typed completion args for markUnPrivate from the base class's
                // results.
                this.markUnPrivateRequestCompleted(this, new markUnPrivateRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("markReadRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("markReadResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        public markReadResponse markReadRequest([System.Xml.Serialization.XmlElementAttribute("markReadRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] markReadRequest markReadRequest1) {
            // A blocking markRead request. Its header attributes are listed in a different order
            // from most neighbours, but both headers are still sent.
            object[] results = this.Invoke("markReadRequest", new object[] {
                        markReadRequest1});
            // The reply value is cast to markReadResponse.
            return ((markReadResponse)(results[0]));
        }
        
        /// <remarks/>
        public void markReadRequestAsync(markReadRequest markReadRequest1) {
            // This overload passes a null user state for markRead calls.
            this.markReadRequestAsync(markReadRequest1, null);
        }
        
        /// <remarks/>
        public void markReadRequestAsync(markReadRequest markReadRequest1, object userState) {
            if ((this.markReadRequestOperationCompleted == null)) {
                this.markReadRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmarkReadRequestOperationCompleted);
            }
            this.InvokeAsync("markReadRequest", new object[] {
                        markReadRequest1}, this.markReadRequestOperationCompleted, userState);
        }
        
        private void OnmarkReadRequestOperationCompleted(object arg) {
            if ((this.markReadRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises markReadRequestCompleted with the results, error, cancel flag and user
                // state of the finished call.
                this.markReadRequestCompleted(this, new markReadRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("markUnReadRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("markUnReadResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        public markUnReadResponse markUnReadRequest([System.Xml.Serialization.XmlElementAttribute("markUnReadRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] markUnReadRequest markUnReadRequest1) {
            // A blocking markUnRead request with the same header pair as markRead.
            object[] results = this.Invoke("markUnReadRequest", new object[] {
                        markUnReadRequest1});
            // Slot zero is returned as markUnReadResponse.
            return ((markUnReadResponse)(results[0]));
        }
        
        /// <remarks/>
        public void markUnReadRequestAsync(markUnReadRequest markUnReadRequest1) {
            // This overload passes a null user state for markUnRead calls.
            this.markUnReadRequestAsync(markUnReadRequest1, null);
        }
        
        /// <remarks/>
        public void markUnReadRequestAsync(markUnReadRequest markUnReadRequest1, object userState) {
            if ((this.markUnReadRequestOperationCompleted == null)) {
                this.markUnReadRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmarkUnReadRequestOperationCompleted);
            }
            this.InvokeAsync("markUnReadRequest", new object[] {
                        markUnReadRequest1}, this.markUnReadRequestOperationCompleted, userState);
        }
        
        private void OnmarkUnReadRequestOperationCompleted(object arg) {
            if ((this.markUnReadRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Completion for markUnRead is forwarded to subscribers in the same way as the
                // other operations.
                this.markUnReadRequestCompleted(this, new markUnReadRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("modifyItemRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("modifyItemResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        public modifyItemResponse modifyItemRequest([System.Xml.Serialization.XmlElementAttribute("modifyItemRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] modifyItemRequest modifyItemRequest1) {
            // Sends one modifyItemRequest element as the body, unlike modifyItems below, which
            // wraps an array.
            object[] results = this.Invoke("modifyItemRequest", new object[] {
                        modifyItemRequest1});
            // The single reply value is cast to modifyItemResponse.
            return ((modifyItemResponse)(results[0]));
        }
        
        /// <remarks/>
        public void modifyItemRequestAsync(modifyItemRequest modifyItemRequest1) {
            // This overload passes a null user state for modifyItem calls.
            this.modifyItemRequestAsync(modifyItemRequest1, null);
        }
        
        /// <remarks/>
        public void modifyItemRequestAsync(modifyItemRequest modifyItemRequest1, object userState) {
            if ((this.modifyItemRequestOperationCompleted == null)) {
                this.modifyItemRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmodifyItemRequestOperationCompleted);
            }
            // The modifyItem call is queued. Its result is delivered through
            // modifyItemRequestCompleted.
            this.InvokeAsync("modifyItemRequest", new object[] {
                        modifyItemRequest1}, this.modifyItemRequestOperationCompleted, userState);
        }
        
        private void OnmodifyItemRequestOperationCompleted(object arg) {
            if ((this.modifyItemRequestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.modifyItemRequestCompleted(this, new modifyItemRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("modifyItemsRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("modifyItemsResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        public modifyItemsResponse modifyItemsRequest([System.Xml.Serialization.XmlArrayAttribute("modifyItemsRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)] ModifyItem[] modifyItemsRequest1) {
            // The array is written as one modifyItemsRequest element with an item child for each
            // entry. Because IsNullable is false, null entries are left out rather than written as
            // nil elements. For example, an array of three with a null middle entry sends two item
            // elements.
            object[] results = this.Invoke("modifyItemsRequest", new object[] {
                        modifyItemsRequest1});
            // The server's reply is taken from slot zero as modifyItemsResponse.
            return ((modifyItemsResponse)(results[0]));
        }
        
        /// <remarks/>
        public void modifyItemsRequestAsync(ModifyItem[] modifyItemsRequest1) {
            // This overload passes a null user state. Every asynchronous batch modification
            // started this way reports a null UserState on its Completed event.
            this.modifyItemsRequestAsync(modifyItemsRequest1, null);
        }
    }
}
