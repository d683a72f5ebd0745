namespace GWConnect2.WebReference {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;


    public partial class GroupWiseBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event getProxyAccessListRequestCompletedEventHandler getProxyAccessListRequestCompleted;
        
        /// <remarks/>
        public event getProxyListRequestCompletedEventHandler getProxyListRequestCompleted;
        
        /// <remarks/>
        public event getRuleListRequestCompletedEventHandler getRuleListRequestCompleted;
        
        /// <remarks/>
        public event getSettingsRequestCompletedEventHandler getSettingsRequestCompleted;
        
        /// <remarks/>
        public event getSignaturesRequestCompletedEventHandler getSignaturesRequestCompleted;
        
        /// <remarks/>
        public event getStringRequestCompletedEventHandler getStringRequestCompleted;
        
        /// <remarks/>
        public event getTimestampRequestCompletedEventHandler getTimestampRequestCompleted;
        
        /// <remarks/>
        public event getTimezoneListRequestCompletedEventHandler getTimezoneListRequestCompleted;
        
        /// <remarks/>
        public event getUnreadRequestCompletedEventHandler getUnreadRequestCompleted;
        
        /// <remarks/>
        public event getUserListRequestCompletedEventHandler getUserListRequestCompleted;
        
        /// <remarks/>
        public event loginRequestCompletedEventHandler loginRequestCompleted;
        
        /// <remarks/>
        public event logoutRequestCompletedEventHandler logoutRequestCompleted;
        
        /// <remarks/>
        public event markPrivateRequestCompletedEventHandler markPrivateRequestCompleted;
        
        /// <remarks/>
        public event markUnPrivateRequestCompletedEventHandler markUnPrivateRequestCompleted;
        
        /// <remarks/>
        public event markReadRequestCompletedEventHandler markReadRequestCompleted;
        
        /// <remarks/>
        public event markUnReadRequestCompletedEventHandler markUnReadRequestCompleted;
        
        /// <remarks/>
        public event modifyItemRequestCompletedEventHandler modifyItemRequestCompleted;
        
        /// <remarks/>
        public event modifyItemsRequestCompletedEventHandler modifyItemsRequestCompleted;
        
        /// <remarks/>
        public event modifyJunkEntryRequestCompletedEventHandler modifyJunkEntryRequestCompleted;
        
        /// <remarks/>
        public event modifyJunkMailSettingsRequestCompletedEventHandler modifyJunkMailSettingsRequestCompleted;
        
        /// <remarks/>
        public event modifyNotifyRequestCompletedEventHandler modifyNotifyRequestCompleted;
        
        /// <remarks/>
        public event modifyPasswordRequestCompletedEventHandler modifyPasswordRequestCompleted;
        
        /// <remarks/>
        public event modifyProxyAccessRequestCompletedEventHandler modifyProxyAccessRequestCompleted;
        
        /// <remarks/>
        public event modifySettingsRequestCompletedEventHandler modifySettingsRequestCompleted;
        
        /// <remarks/>
        public event modifySignaturesRequestCompletedEventHandler modifySignaturesRequestCompleted;
        
        /// <remarks/>
        public event moveItemRequestCompletedEventHandler moveItemRequestCompleted;
        
        /// <remarks/>
        public event moveItemsRequestCompletedEventHandler moveItemsRequestCompleted;
        
        /// <remarks/>
        public event positionCursorRequestCompletedEventHandler positionCursorRequestCompleted;
    }
}
