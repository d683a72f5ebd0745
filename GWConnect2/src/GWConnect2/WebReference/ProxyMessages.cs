// Parts of the generated GroupWise SOAP proxy that the binding names and no piece held: the
// request and response messages, the completion delegates and the completion event arguments.
namespace GWConnect2.WebReference {
    public partial class acceptRequest { }
    public partial class acceptResponse { }
    public partial class acceptShareRequest { }
    public partial class acceptShareResponse { }
    public partial class addItemRequest { }
    public partial class addItemResponse { }
    public partial class addItemsRequest { }
    public partial class addItemsResponse { }
    public partial class addMembersRequest { }
    public partial class addMembersResponse { }
    public partial class archiveRequest { }
    public partial class archiveResponse { }
    public partial class cleanEventConfigurationResponse { }
    public partial class closeFreeBusySessionRequest { }
    public partial class closeFreeBusySessionResponse { }
    public partial class completeRequest { }
    public partial class completeResponse { }
    public partial class configureEventsResponse { }
    public partial class createCursorRequest { }
    public partial class createCursorResponse { }
    public partial class createItemRequest { }
    public partial class createItemResponse { }
    public partial class createItemsResponse { }
    public partial class createJunkEntryRequest { }
    public partial class createJunkEntryResponse { }
    public partial class createNotifyRequest { }
    public partial class createNotifyResponse { }
    public partial class createProxyAccessRequest { }
    public partial class createProxyAccessResponse { }
    public partial class createSignatureRequest { }
    public partial class createSignatureResponse { }
    public partial class declineRequest { }
    public partial class declineResponse { }
    public partial class delegateRequest { }
    public partial class delegateResponse { }
    public partial class destroyCursorRequest { }
    public partial class destroyCursorResponse { }
    public partial class executeRuleRequest { }
    public partial class executeRuleResponse { }
    public partial class forwardRequest { }
    public partial class forwardResponse { }
    public partial class getAccountListRequest { }
    public partial class getAccountListResponse { }
    public partial class getAddressBookListRequest { }
    public partial class getAddressBookListResponse { }
    public partial class getArchiveItemsRequest { }
    public partial class getArchiveItemsResponse { }
    public partial class getAttachmentRequest { }
    public partial class getAttachmentResponse { }
    public partial class getCategoryListRequest { }
    public partial class getCategoryListResponse { }
    public partial class getContactHistoryFilterRequest { }
    public partial class getContactHistoryFilterResponse { }
    public partial class getCustomListRequest { }
    public partial class getCustomListResponse { }
    public partial class getDeltaInfoRequest { }
    public partial class getDeltaInfoResponse { }
    public partial class getDeltasRequest { }
    public partial class getDeltasResponse { }
    public partial class getDiskSpaceUsageRequest { }
    public partial class getDiskSpaceUsageResponse { }
    public partial class getDocumentTypeListRequest { }
    public partial class getDocumentTypeListResponse { }
    public partial class getEventConfigurationResponse { }
    public partial class getEventsResponse { }
    public partial class getFolderListRequest { }
    public partial class getFolderListResponse { }
    public partial class getFolderRequest { }
    public partial class getFolderResponse { }
    public partial class getFreeBusyRequest { }
    public partial class getNotifyListRequest { }
    public partial class getNotifyListResponse { }
    public partial class getProxyAccessListRequest { }
    public partial class getProxyAccessListResponse { }
    public partial class getProxyListRequest { }
    public partial class getProxyListResponse { }
    public partial class getQuickMessagesRequest { }
    public partial class getQuickMessagesResponse { }
    public partial class getRuleListRequest { }
    public partial class getRuleListResponse { }
    public partial class getSettingsRequest { }
    public partial class getSettingsResponse { }
    public partial class getSignaturesRequest { }
    public partial class getSignaturesResponse { }
    public partial class getStringRequest { }
    public partial class getStringResponse { }
    public partial class getTimestampRequest { }
    public partial class getTimestampResponse { }
    public partial class getTimezoneListRequest { }
    public partial class getTimezoneListResponse { }
    public partial class getUnreadRequest { }
    public partial class getUnreadResponse { }
    public partial class getUserListRequest { }
    public partial class getUserListResponse { }
    public partial class loginRequest { }
    public partial class loginResponse { }
    public partial class logoutRequest { }
    public partial class logoutResponse { }
    public partial class markPrivateRequest { }
    public partial class markPrivateResponse { }
    public partial class markReadRequest { }
    public partial class markReadResponse { }
    public partial class markUnPrivateRequest { }
    public partial class markUnPrivateResponse { }
    public partial class markUnReadRequest { }
    public partial class markUnReadResponse { }
    public partial class modifyItemRequest { }
    public partial class modifyItemResponse { }
    public partial class modifyItemsResponse { }
    public partial class modifyJunkEntryRequest { }
    public partial class modifyJunkEntryResponse { }
    public partial class modifyJunkMailSettingsRequest { }
    public partial class modifyJunkMailSettingsResponse { }
    public partial class modifyNotifyRequest { }
    public partial class modifyNotifyResponse { }
    public partial class modifyPasswordRequest { }
    public partial class modifyPasswordResponse { }
    public partial class modifyProxyAccessRequest { }
    public partial class modifyProxyAccessResponse { }
    public partial class modifySettingsRequest { }
    public partial class modifySettingsResponse { }
    public partial class modifySignaturesRequest { }
    public partial class modifySignaturesResponse { }
    public partial class moveItemRequest { }
    public partial class moveItemResponse { }
    public partial class moveItemsResponse { }
    public partial class positionCursorRequest { }
    public partial class positionCursorResponse { }
    public partial class purgeDeletedItemsRequest { }
    public partial class purgeDeletedItemsResponse { }
    public partial class removeEventConfigurationResponse { }
    public partial class removeNotifyResponse { }
    public partial class removeProxyAccessRequest { }
    public partial class removeProxyAccessResponse { }
    public partial class removeProxyUserRequest { }
    public partial class removeProxyUserResponse { }
    public partial class removeSignatureRequest { }
    public partial class removeSignatureResponse { }
    public partial class replyRequest { }
    public partial class replyResponse { }
    public partial class resendRequest { }
    public partial class resendResponse { }
    public partial class resolveRequest { }
    public partial class resolveResponse { }
    public partial class restoreItemRequest { }
    public partial class restoreItemResponse { }
    public partial class retractRequest { }
    public partial class retractResponse { }
    public partial class sendItemRequest { }
    public partial class sendItemResponse { }
    public partial class setTimestampRequest { }
    public partial class setTimestampResponse { }
    public partial class startFreeBusySessionRequest { }
    public partial class startFreeBusySessionResponse { }
    public partial class streamedSearchRequest { }
    public partial class streamedSearchResponse { }
    public partial class stubItemRequest { }
    public partial class stubItemResponse { }
    public partial class unacceptRequest { }
    public partial class unacceptResponse { }
    public partial class unarchiveRequest { }
    public partial class unarchiveResponse { }
    public partial class uncompleteRequest { }
    public partial class uncompleteResponse { }
    public partial class updateVersionStatusRequest { }
    public partial class updateVersionStatusResponse { }
    public delegate void acceptRequestCompletedEventHandler(object sender, acceptRequestCompletedEventArgs e);
    public delegate void acceptShareRequestCompletedEventHandler(object sender, acceptShareRequestCompletedEventArgs e);
    public delegate void addItemRequestCompletedEventHandler(object sender, addItemRequestCompletedEventArgs e);
    public delegate void addItemsRequestCompletedEventHandler(object sender, addItemsRequestCompletedEventArgs e);
    public delegate void addMembersRequestCompletedEventHandler(object sender, addMembersRequestCompletedEventArgs e);
    public delegate void archiveRequestCompletedEventHandler(object sender, archiveRequestCompletedEventArgs e);
    public delegate void closeFreeBusySessionRequestCompletedEventHandler(object sender, closeFreeBusySessionRequestCompletedEventArgs e);
    public delegate void completeRequestCompletedEventHandler(object sender, completeRequestCompletedEventArgs e);
    public delegate void createCursorRequestCompletedEventHandler(object sender, createCursorRequestCompletedEventArgs e);
    public delegate void createItemRequestCompletedEventHandler(object sender, createItemRequestCompletedEventArgs e);
    public delegate void createItemsRequestCompletedEventHandler(object sender, createItemsRequestCompletedEventArgs e);
    public delegate void createJunkEntryRequestCompletedEventHandler(object sender, createJunkEntryRequestCompletedEventArgs e);
    public delegate void createNotifyRequestCompletedEventHandler(object sender, createNotifyRequestCompletedEventArgs e);
    public delegate void createProxyAccessRequestCompletedEventHandler(object sender, createProxyAccessRequestCompletedEventArgs e);
    public delegate void createSignatureRequestCompletedEventHandler(object sender, createSignatureRequestCompletedEventArgs e);
    public delegate void declineRequestCompletedEventHandler(object sender, declineRequestCompletedEventArgs e);
    public delegate void delegateRequestCompletedEventHandler(object sender, delegateRequestCompletedEventArgs e);
    public delegate void destroyCursorRequestCompletedEventHandler(object sender, destroyCursorRequestCompletedEventArgs e);
    public delegate void executeRuleRequestCompletedEventHandler(object sender, executeRuleRequestCompletedEventArgs e);
    public delegate void forwardRequestCompletedEventHandler(object sender, forwardRequestCompletedEventArgs e);
    public delegate void getAccountListRequestCompletedEventHandler(object sender, getAccountListRequestCompletedEventArgs e);
    public delegate void getAddressBookListRequestCompletedEventHandler(object sender, getAddressBookListRequestCompletedEventArgs e);
    public delegate void getArchiveItemsRequestCompletedEventHandler(object sender, getArchiveItemsRequestCompletedEventArgs e);
    public delegate void getAttachmentRequestMessageCompletedEventHandler(object sender, getAttachmentRequestMessageCompletedEventArgs e);
    public delegate void getCategoryListRequestCompletedEventHandler(object sender, getCategoryListRequestCompletedEventArgs e);
    public delegate void getContactHistoryFilterRequestCompletedEventHandler(object sender, getContactHistoryFilterRequestCompletedEventArgs e);
    public delegate void getCustomListRequestCompletedEventHandler(object sender, getCustomListRequestCompletedEventArgs e);
    public delegate void getDeltaInfoRequestCompletedEventHandler(object sender, getDeltaInfoRequestCompletedEventArgs e);
    public delegate void getDeltasRequestCompletedEventHandler(object sender, getDeltasRequestCompletedEventArgs e);
    public delegate void getDiskSpaceUsageRequestCompletedEventHandler(object sender, getDiskSpaceUsageRequestCompletedEventArgs e);
    public delegate void getDocumentTypeListRequestCompletedEventHandler(object sender, getDocumentTypeListRequestCompletedEventArgs e);
    public delegate void getFolderListRequestCompletedEventHandler(object sender, getFolderListRequestCompletedEventArgs e);
    public delegate void getFolderRequestCompletedEventHandler(object sender, getFolderRequestCompletedEventArgs e);
    public delegate void getFreeBusyRequestCompletedEventHandler(object sender, getFreeBusyRequestCompletedEventArgs e);
    public delegate void getItemRequestCompletedEventHandler(object sender, getItemRequestCompletedEventArgs e);
    public delegate void getItemsRequestCompletedEventHandler(object sender, getItemsRequestCompletedEventArgs e);
    public delegate void getJunkEntriesRequestCompletedEventHandler(object sender, getJunkEntriesRequestCompletedEventArgs e);
    public delegate void getJunkMailSettingsRequestCompletedEventHandler(object sender, getJunkMailSettingsRequestCompletedEventArgs e);
    public delegate void getLibraryItemRequestCompletedEventHandler(object sender, getLibraryItemRequestCompletedEventArgs e);
    public delegate void getLibraryListRequestCompletedEventHandler(object sender, getLibraryListRequestCompletedEventArgs e);
    public delegate void getMemberOfRequestCompletedEventHandler(object sender, getMemberOfRequestCompletedEventArgs e);
    public delegate void getNotifyListRequestCompletedEventHandler(object sender, getNotifyListRequestCompletedEventArgs e);
    public delegate void getProxyAccessListRequestCompletedEventHandler(object sender, getProxyAccessListRequestCompletedEventArgs e);
    public delegate void getProxyListRequestCompletedEventHandler(object sender, getProxyListRequestCompletedEventArgs e);
    public delegate void getQuickMessagesRequestCompletedEventHandler(object sender, getQuickMessagesRequestCompletedEventArgs e);
    public delegate void getRuleListRequestCompletedEventHandler(object sender, getRuleListRequestCompletedEventArgs e);
    public delegate void getSettingsRequestCompletedEventHandler(object sender, getSettingsRequestCompletedEventArgs e);
    public delegate void getSignaturesRequestCompletedEventHandler(object sender, getSignaturesRequestCompletedEventArgs e);
    public delegate void getStringRequestCompletedEventHandler(object sender, getStringRequestCompletedEventArgs e);
    public delegate void getTimestampRequestCompletedEventHandler(object sender, getTimestampRequestCompletedEventArgs e);
    public delegate void getTimezoneListRequestCompletedEventHandler(object sender, getTimezoneListRequestCompletedEventArgs e);
    public delegate void getUnreadRequestCompletedEventHandler(object sender, getUnreadRequestCompletedEventArgs e);
    public delegate void getUserListRequestCompletedEventHandler(object sender, getUserListRequestCompletedEventArgs e);
    public delegate void loginRequestCompletedEventHandler(object sender, loginRequestCompletedEventArgs e);
    public delegate void logoutRequestCompletedEventHandler(object sender, logoutRequestCompletedEventArgs e);
    public delegate void markPrivateRequestCompletedEventHandler(object sender, markPrivateRequestCompletedEventArgs e);
    public delegate void markReadRequestCompletedEventHandler(object sender, markReadRequestCompletedEventArgs e);
    public delegate void markUnPrivateRequestCompletedEventHandler(object sender, markUnPrivateRequestCompletedEventArgs e);
    public delegate void markUnReadRequestCompletedEventHandler(object sender, markUnReadRequestCompletedEventArgs e);
    public delegate void modifyItemRequestCompletedEventHandler(object sender, modifyItemRequestCompletedEventArgs e);
    public delegate void modifyItemsRequestCompletedEventHandler(object sender, modifyItemsRequestCompletedEventArgs e);
    public delegate void modifyJunkEntryRequestCompletedEventHandler(object sender, modifyJunkEntryRequestCompletedEventArgs e);
    public delegate void modifyJunkMailSettingsRequestCompletedEventHandler(object sender, modifyJunkMailSettingsRequestCompletedEventArgs e);
    public delegate void modifyNotifyRequestCompletedEventHandler(object sender, modifyNotifyRequestCompletedEventArgs e);
    public delegate void modifyPasswordRequestCompletedEventHandler(object sender, modifyPasswordRequestCompletedEventArgs e);
    public delegate void modifyProxyAccessRequestCompletedEventHandler(object sender, modifyProxyAccessRequestCompletedEventArgs e);
    public delegate void modifySettingsRequestCompletedEventHandler(object sender, modifySettingsRequestCompletedEventArgs e);
    public delegate void modifySignaturesRequestCompletedEventHandler(object sender, modifySignaturesRequestCompletedEventArgs e);
    public delegate void moveItemRequestCompletedEventHandler(object sender, moveItemRequestCompletedEventArgs e);
    public delegate void moveItemsRequestCompletedEventHandler(object sender, moveItemsRequestCompletedEventArgs e);
    public delegate void positionCursorRequestCompletedEventHandler(object sender, positionCursorRequestCompletedEventArgs e);
    public delegate void purgeDeletedItemsRequestCompletedEventHandler(object sender, purgeDeletedItemsRequestCompletedEventArgs e);
    public delegate void purgeRequestCompletedEventHandler(object sender, purgeRequestCompletedEventArgs e);
    public delegate void readCursorRequestCompletedEventHandler(object sender, readCursorRequestCompletedEventArgs e);
    public delegate void removeCustomDefinitionRequestCompletedEventHandler(object sender, removeCustomDefinitionRequestCompletedEventArgs e);
    public delegate void removeItemRequestCompletedEventHandler(object sender, removeItemRequestCompletedEventArgs e);
    public delegate void removeItemsRequestCompletedEventHandler(object sender, removeItemsRequestCompletedEventArgs e);
    public delegate void removeJunkEntryRequestCompletedEventHandler(object sender, removeJunkEntryRequestCompletedEventArgs e);
    public delegate void removeMembersRequestCompletedEventHandler(object sender, removeMembersRequestCompletedEventArgs e);
    public delegate void removeNotifyRequestCompletedEventHandler(object sender, removeNotifyRequestCompletedEventArgs e);
    public delegate void removeProxyAccessRequestCompletedEventHandler(object sender, removeProxyAccessRequestCompletedEventArgs e);
    public delegate void removeProxyUserRequestCompletedEventHandler(object sender, removeProxyUserRequestCompletedEventArgs e);
    public delegate void removeSignatureRequestCompletedEventHandler(object sender, removeSignatureRequestCompletedEventArgs e);
    public delegate void replyRequestCompletedEventHandler(object sender, replyRequestCompletedEventArgs e);
    public delegate void resendRequestCompletedEventHandler(object sender, resendRequestCompletedEventArgs e);
    public delegate void resolveRequestCompletedEventHandler(object sender, resolveRequestCompletedEventArgs e);
    public delegate void restoreItemRequestCompletedEventHandler(object sender, restoreItemRequestCompletedEventArgs e);
    public delegate void retractRequestCompletedEventHandler(object sender, retractRequestCompletedEventArgs e);
    public delegate void sendItemRequestCompletedEventHandler(object sender, sendItemRequestCompletedEventArgs e);
    public delegate void setTimestampRequestCompletedEventHandler(object sender, setTimestampRequestCompletedEventArgs e);
    public delegate void startFreeBusySessionRequestCompletedEventHandler(object sender, startFreeBusySessionRequestCompletedEventArgs e);
    public delegate void streamedSearchRequestCompletedEventHandler(object sender, streamedSearchRequestCompletedEventArgs e);
    public delegate void stubItemRequestCompletedEventHandler(object sender, stubItemRequestCompletedEventArgs e);
    public delegate void unacceptRequestCompletedEventHandler(object sender, unacceptRequestCompletedEventArgs e);
    public delegate void unarchiveRequestCompletedEventHandler(object sender, unarchiveRequestCompletedEventArgs e);
    public delegate void uncompleteRequestCompletedEventHandler(object sender, uncompleteRequestCompletedEventArgs e);
    public delegate void updateVersionStatusRequestCompletedEventHandler(object sender, updateVersionStatusRequestCompletedEventArgs e);

    public partial class getDocumentTypeListRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getDocumentTypeListRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getDocumentTypeListResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getDocumentTypeListResponse)(this.results[0])); } }
    }

    public partial class getFolderListRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getFolderListRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getFolderListResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getFolderListResponse)(this.results[0])); } }
    }

    public partial class getFolderRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getFolderRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getFolderResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getFolderResponse)(this.results[0])); } }
    }

    public partial class getFreeBusyRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getFreeBusyRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getFreeBusyResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getFreeBusyResponse)(this.results[0])); } }
    }

    public partial class getItemRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getItemRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getItemResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getItemResponse)(this.results[0])); } }
    }

    public partial class getItemsRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getItemsRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getItemsResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getItemsResponse)(this.results[0])); } }
    }

    public partial class getJunkEntriesRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getJunkEntriesRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getJunkEntriesResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getJunkEntriesResponse)(this.results[0])); } }
    }

    public partial class getJunkMailSettingsRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getJunkMailSettingsRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getJunkMailSettingsResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getJunkMailSettingsResponse)(this.results[0])); } }
    }

    public partial class getLibraryItemRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getLibraryItemRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getLibraryItemResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getLibraryItemResponse)(this.results[0])); } }
    }

    public partial class getLibraryListRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getLibraryListRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getLibraryListResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getLibraryListResponse)(this.results[0])); } }
    }

    public partial class getMemberOfRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getMemberOfRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getMemberOfResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getMemberOfResponse)(this.results[0])); } }
    }

    public partial class getNotifyListRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getNotifyListRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getNotifyListResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getNotifyListResponse)(this.results[0])); } }
    }

    public partial class getProxyAccessListRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getProxyAccessListRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getProxyAccessListResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getProxyAccessListResponse)(this.results[0])); } }
    }

    public partial class getProxyListRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getProxyListRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getProxyListResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getProxyListResponse)(this.results[0])); } }
    }

    public partial class getQuickMessagesRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getQuickMessagesRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getQuickMessagesResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getQuickMessagesResponse)(this.results[0])); } }
    }

    public partial class getRuleListRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getRuleListRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getRuleListResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getRuleListResponse)(this.results[0])); } }
    }

    public partial class getSettingsRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getSettingsRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getSettingsResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getSettingsResponse)(this.results[0])); } }
    }

    public partial class getSignaturesRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getSignaturesRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getSignaturesResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getSignaturesResponse)(this.results[0])); } }
    }

    public partial class getStringRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getStringRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getStringResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getStringResponse)(this.results[0])); } }
    }

    public partial class getTimestampRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getTimestampRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getTimestampResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getTimestampResponse)(this.results[0])); } }
    }

    public partial class getTimezoneListRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getTimezoneListRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getTimezoneListResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getTimezoneListResponse)(this.results[0])); } }
    }

    public partial class getUnreadRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getUnreadRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getUnreadResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getUnreadResponse)(this.results[0])); } }
    }

    public partial class getUserListRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal getUserListRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public getUserListResponse Result { get { this.RaiseExceptionIfNecessary(); return ((getUserListResponse)(this.results[0])); } }
    }

    public partial class loginRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal loginRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public loginResponse Result { get { this.RaiseExceptionIfNecessary(); return ((loginResponse)(this.results[0])); } }
    }

    public partial class logoutRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal logoutRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public logoutResponse Result { get { this.RaiseExceptionIfNecessary(); return ((logoutResponse)(this.results[0])); } }
    }

    public partial class markPrivateRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal markPrivateRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public markPrivateResponse Result { get { this.RaiseExceptionIfNecessary(); return ((markPrivateResponse)(this.results[0])); } }
    }

    public partial class markReadRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal markReadRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public markReadResponse Result { get { this.RaiseExceptionIfNecessary(); return ((markReadResponse)(this.results[0])); } }
    }

    public partial class markUnPrivateRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal markUnPrivateRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public markUnPrivateResponse Result { get { this.RaiseExceptionIfNecessary(); return ((markUnPrivateResponse)(this.results[0])); } }
    }

    public partial class markUnReadRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal markUnReadRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public markUnReadResponse Result { get { this.RaiseExceptionIfNecessary(); return ((markUnReadResponse)(this.results[0])); } }
    }

    public partial class modifyItemRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal modifyItemRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public modifyItemResponse Result { get { this.RaiseExceptionIfNecessary(); return ((modifyItemResponse)(this.results[0])); } }
    }

    public partial class modifyItemsRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal modifyItemsRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public modifyItemsResponse Result { get { this.RaiseExceptionIfNecessary(); return ((modifyItemsResponse)(this.results[0])); } }
    }

    public partial class modifyJunkEntryRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal modifyJunkEntryRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public modifyJunkEntryResponse Result { get { this.RaiseExceptionIfNecessary(); return ((modifyJunkEntryResponse)(this.results[0])); } }
    }

    public partial class modifyJunkMailSettingsRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal modifyJunkMailSettingsRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public modifyJunkMailSettingsResponse Result { get { this.RaiseExceptionIfNecessary(); return ((modifyJunkMailSettingsResponse)(this.results[0])); } }
    }

    public partial class modifyNotifyRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal modifyNotifyRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public modifyNotifyResponse Result { get { this.RaiseExceptionIfNecessary(); return ((modifyNotifyResponse)(this.results[0])); } }
    }

    public partial class modifyPasswordRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal modifyPasswordRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public modifyPasswordResponse Result { get { this.RaiseExceptionIfNecessary(); return ((modifyPasswordResponse)(this.results[0])); } }
    }

    public partial class modifyProxyAccessRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal modifyProxyAccessRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public modifyProxyAccessResponse Result { get { this.RaiseExceptionIfNecessary(); return ((modifyProxyAccessResponse)(this.results[0])); } }
    }

    public partial class modifySettingsRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal modifySettingsRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public modifySettingsResponse Result { get { this.RaiseExceptionIfNecessary(); return ((modifySettingsResponse)(this.results[0])); } }
    }

    public partial class modifySignaturesRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal modifySignaturesRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public modifySignaturesResponse Result { get { this.RaiseExceptionIfNecessary(); return ((modifySignaturesResponse)(this.results[0])); } }
    }

    public partial class moveItemRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal moveItemRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public moveItemResponse Result { get { this.RaiseExceptionIfNecessary(); return ((moveItemResponse)(this.results[0])); } }
    }

    public partial class moveItemsRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal moveItemsRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public moveItemsResponse Result { get { this.RaiseExceptionIfNecessary(); return ((moveItemsResponse)(this.results[0])); } }
    }

    public partial class positionCursorRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal positionCursorRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public positionCursorResponse Result { get { this.RaiseExceptionIfNecessary(); return ((positionCursorResponse)(this.results[0])); } }
    }

    public partial class purgeDeletedItemsRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal purgeDeletedItemsRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public purgeDeletedItemsResponse Result { get { this.RaiseExceptionIfNecessary(); return ((purgeDeletedItemsResponse)(this.results[0])); } }
    }

    public partial class purgeRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal purgeRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public purgeResponse Result { get { this.RaiseExceptionIfNecessary(); return ((purgeResponse)(this.results[0])); } }
    }

    public partial class readCursorRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal readCursorRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public readCursorResponse Result { get { this.RaiseExceptionIfNecessary(); return ((readCursorResponse)(this.results[0])); } }
    }

    public partial class removeCustomDefinitionRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal removeCustomDefinitionRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public removeCustomDefinitionResponse Result { get { this.RaiseExceptionIfNecessary(); return ((removeCustomDefinitionResponse)(this.results[0])); } }
    }

    public partial class removeItemRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal removeItemRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public removeItemResponse Result { get { this.RaiseExceptionIfNecessary(); return ((removeItemResponse)(this.results[0])); } }
    }

    public partial class removeItemsRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal removeItemsRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public removeItemsResponse Result { get { this.RaiseExceptionIfNecessary(); return ((removeItemsResponse)(this.results[0])); } }
    }

    public partial class removeJunkEntryRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private readonly object[] results;
        internal removeJunkEntryRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) {
            this.results = results;
        }
        public removeJunkEntryResponse Result { get { this.RaiseExceptionIfNecessary(); return ((removeJunkEntryResponse)(this.results[0])); } }
    }

}
