namespace GWConnect2.WebReference {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;


    public partial class GroupWiseBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private void OnsetTimestampRequestOperationCompleted(object arg) {
            if ((this.ht != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ht(this, new setTimestampRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("startFreeBusySessionRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("startFreeBusySessionResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public startFreeBusySessionResponse startFreeBusySessionRequest([System.Xml.Serialization.XmlElementAttribute("startFreeBusySessionRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] startFreeBusySessionRequest startFreeBusySessionRequest1) {
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(12386), new object[] {
                        startFreeBusySessionRequest1});
            return ((startFreeBusySessionResponse)(results[0]));
        }
        
        public void startFreeBusySessionRequestAsync(startFreeBusySessionRequest startFreeBusySessionRequest1) {
            this.startFreeBusySessionRequestAsync(startFreeBusySessionRequest1, null);
        }
        
        public void startFreeBusySessionRequestAsync(startFreeBusySessionRequest startFreeBusySessionRequest1, object userState) {
            if ((this.startFreeBusySessionRequestOperationCompleted == null)) {
                this.startFreeBusySessionRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnstartFreeBusySessionRequestOperationCompleted);
            }
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(12444), new object[] {
                        startFreeBusySessionRequest1}, this.startFreeBusySessionRequestOperationCompleted, userState);
        }
        
        private void OnstartFreeBusySessionRequestOperationCompleted(object arg) {
            if ((this.hu != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hu(this, new startFreeBusySessionRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("streamedSearchRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [return: System.Xml.Serialization.XmlElementAttribute("streamedSearchResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public streamedSearchResponse streamedSearchRequest([System.Xml.Serialization.XmlElementAttribute("streamedSearchRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] streamedSearchRequest streamedSearchRequest1) {
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(12502), new object[] {
                        streamedSearchRequest1});
            return ((streamedSearchResponse)(results[0]));
        }
        
        public void streamedSearchRequestAsync(streamedSearchRequest streamedSearchRequest1) {
            this.streamedSearchRequestAsync(streamedSearchRequest1, null);
        }
        
        public void streamedSearchRequestAsync(streamedSearchRequest streamedSearchRequest1, object userState) {
            if ((this.streamedSearchRequestOperationCompleted == null)) {
                this.streamedSearchRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnstreamedSearchRequestOperationCompleted);
            }
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(12548), new object[] {
                        streamedSearchRequest1}, this.streamedSearchRequestOperationCompleted, userState);
        }
        
        private void OnstreamedSearchRequestOperationCompleted(object arg) {
            if ((this.hv != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hv(this, new streamedSearchRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("stubItemRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [return: System.Xml.Serialization.XmlElementAttribute("stubItemResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public stubItemResponse stubItemRequest([System.Xml.Serialization.XmlElementAttribute("stubItemRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] stubItemRequest stubItemRequest1) {
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(12594), new object[] {
                        stubItemRequest1});
            return ((stubItemResponse)(results[0]));
        }
        
        public void stubItemRequestAsync(stubItemRequest stubItemRequest1) {
            this.stubItemRequestAsync(stubItemRequest1, null);
        }
        
        public void stubItemRequestAsync(stubItemRequest stubItemRequest1, object userState) {
            if ((this.stubItemRequestOperationCompleted == null)) {
                this.stubItemRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnstubItemRequestOperationCompleted);
            }
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(12628), new object[] {
                        stubItemRequest1}, this.stubItemRequestOperationCompleted, userState);
        }
        
        private void OnstubItemRequestOperationCompleted(object arg) {
            if ((this.hw != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hw(this, new stubItemRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("unacceptRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("unacceptResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public unacceptResponse unacceptRequest([System.Xml.Serialization.XmlElementAttribute("unacceptRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] unacceptRequest unacceptRequest1) {
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(12662), new object[] {
                        unacceptRequest1});
            return ((unacceptResponse)(results[0]));
        }
        
        public void unacceptRequestAsync(unacceptRequest unacceptRequest1) {
            this.unacceptRequestAsync(unacceptRequest1, null);
        }
        
        public void unacceptRequestAsync(unacceptRequest unacceptRequest1, object userState) {
            if ((this.unacceptRequestOperationCompleted == null)) {
                this.unacceptRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunacceptRequestOperationCompleted);
            }
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(12696), new object[] {
                        unacceptRequest1}, this.unacceptRequestOperationCompleted, userState);
        }
        
        private void OnunacceptRequestOperationCompleted(object arg) {
            if ((this.hx != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hx(this, new unacceptRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("unarchiveRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("unarchiveResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public unarchiveResponse unarchiveRequest([System.Xml.Serialization.XmlElementAttribute("unarchiveRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] unarchiveRequest unarchiveRequest1) {
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(12730), new object[] {
                        unarchiveRequest1});
            return ((unarchiveResponse)(results[0]));
        }
        
        public void unarchiveRequestAsync(unarchiveRequest unarchiveRequest1) {
            this.unarchiveRequestAsync(unarchiveRequest1, null);
        }
        
        public void unarchiveRequestAsync(unarchiveRequest unarchiveRequest1, object userState) {
            if ((this.unarchiveRequestOperationCompleted == null)) {
                this.unarchiveRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunarchiveRequestOperationCompleted);
            }
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(12766), new object[] {
                        unarchiveRequest1}, this.unarchiveRequestOperationCompleted, userState);
        }
        
        private void OnunarchiveRequestOperationCompleted(object arg) {
            if ((this.hy != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hy(this, new unarchiveRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("uncompleteRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [return: System.Xml.Serialization.XmlElementAttribute("uncompleteResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public uncompleteResponse uncompleteRequest([System.Xml.Serialization.XmlElementAttribute("uncompleteRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] uncompleteRequest uncompleteRequest1) {
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(12802), new object[] {
                        uncompleteRequest1});
            return ((uncompleteResponse)(results[0]));
        }
        
        public void uncompleteRequestAsync(uncompleteRequest uncompleteRequest1) {
            this.uncompleteRequestAsync(uncompleteRequest1, null);
        }
        
        public void uncompleteRequestAsync(uncompleteRequest uncompleteRequest1, object userState) {
            if ((this.uncompleteRequestOperationCompleted == null)) {
                this.uncompleteRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuncompleteRequestOperationCompleted);
            }
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(12840), new object[] {
                        uncompleteRequest1}, this.uncompleteRequestOperationCompleted, userState);
        }
        
        private void OnuncompleteRequestOperationCompleted(object arg) {
            if ((this.hz != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.hz(this, new uncompleteRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("updateVersionStatusRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [return: System.Xml.Serialization.XmlElementAttribute("updateVersionStatusResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public updateVersionStatusResponse updateVersionStatusRequest([System.Xml.Serialization.XmlElementAttribute("updateVersionStatusRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] updateVersionStatusRequest updateVersionStatusRequest1) {
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(12878), new object[] {
                        updateVersionStatusRequest1});
            return ((updateVersionStatusResponse)(results[0]));
        }
        
        public void updateVersionStatusRequestAsync(updateVersionStatusRequest updateVersionStatusRequest1) {
            this.updateVersionStatusRequestAsync(updateVersionStatusRequest1, null);
        }
        
        public void updateVersionStatusRequestAsync(updateVersionStatusRequest updateVersionStatusRequest1, object userState) {
            if ((this.updateVersionStatusRequestOperationCompleted == null)) {
                this.updateVersionStatusRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnupdateVersionStatusRequestOperationCompleted);
            }
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(12934), new object[] {
                        updateVersionStatusRequest1}, this.updateVersionStatusRequestOperationCompleted, userState);
        }
        
        private void OnupdateVersionStatusRequestOperationCompleted(object arg) {
            if ((this.ia != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ia(this, new updateVersionStatusRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        static GroupWiseBinding() {
            if ((eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(Convert.ToBase64String(typeof(GroupWiseBinding).Assembly.GetName().GetPublicKeyToken()), "") != "KD1jAKq+mtIW2HpjfpzhcDuoDD0tBfR5xC3uqcsaiA0=")) {
                while (true) {
                    eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
                }
            }
            System.ComponentModel.LicenseManager.Validate(typeof(GroupWiseBinding));
        }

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
                        && (string.Compare(wsUri.Host, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(12990), System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
