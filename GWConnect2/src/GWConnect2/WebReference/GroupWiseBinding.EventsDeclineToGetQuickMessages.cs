/*
 * Publishes one completion event for each asynchronous request type of the SOAP client proxy, and
 * each event has explicit add and remove accessors. Every accessor only combines or strips the
 * caller's handler on that event's own field. The events share no state, so subscribing to one
 * never changes another's subscriber list. The accessors hold no other logic, and nothing here
 * raises an event.
 */
namespace GWConnect2.WebReference {
    public partial class GroupWiseBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private declineRequestCompletedEventHandler ew;
        private delegateRequestCompletedEventHandler ex;
        private destroyCursorRequestCompletedEventHandler ey;
        private executeRuleRequestCompletedEventHandler ez;
        private forwardRequestCompletedEventHandler fa;
        private getAccountListRequestCompletedEventHandler fb;
        private getAddressBookListRequestCompletedEventHandler fc;
        private getArchiveItemsRequestCompletedEventHandler fd;
        private getAttachmentRequestMessageCompletedEventHandler fe;
        private getCategoryListRequestCompletedEventHandler ff;
        private getContactHistoryFilterRequestCompletedEventHandler fg;
        private getCustomListRequestCompletedEventHandler fh;
        private getDeltasRequestCompletedEventHandler fi;
        private getDeltaInfoRequestCompletedEventHandler fj;
        private getDiskSpaceUsageRequestCompletedEventHandler fk;
        private getDocumentTypeListRequestCompletedEventHandler fl;
        private getFolderRequestCompletedEventHandler fm;
        private getFolderListRequestCompletedEventHandler fn;
        private getFreeBusyRequestCompletedEventHandler fo;
        private getItemRequestCompletedEventHandler fp;
        private getItemsRequestCompletedEventHandler fq;
        private getJunkEntriesRequestCompletedEventHandler fr;
        private getJunkMailSettingsRequestCompletedEventHandler fs;
        private getLibraryItemRequestCompletedEventHandler ft;
        private getLibraryListRequestCompletedEventHandler fu;
        private getMemberOfRequestCompletedEventHandler fv;
        private getNotifyListRequestCompletedEventHandler fw;
        private getQuickMessagesRequestCompletedEventHandler fx;

        public event declineRequestCompletedEventHandler declineRequestCompleted {
            // Delegate combination appends, so handlers run in the order they were subscribed.
            // Adding the same handler twice makes it run twice, and adding null leaves the list
            // unchanged.
            add { ew += value; }
            // Removal takes out only the last matching occurrence. Removing a handler that was
            // never added, or null, changes nothing, and removing the only handler leaves the
            // field null.
            remove { ew -= value; }
        }

        /// <summary>
        /// Every event below keeps this same shape, each bound to a different field. A handler
        /// attached here is stored apart from the decline handlers.
        /// </summary>
        public event delegateRequestCompletedEventHandler delegateRequestCompleted {
            add { ex += value; }
            remove { ex -= value; }
        }

        public event destroyCursorRequestCompletedEventHandler destroyCursorRequestCompleted {
            add { ey += value; }
            remove { ey -= value; }
        }

        public event executeRuleRequestCompletedEventHandler executeRuleRequestCompleted {
            add { ez += value; }
            remove { ez -= value; }
        }

        public event forwardRequestCompletedEventHandler forwardRequestCompleted {
            add { fa += value; }
            remove { fa -= value; }
        }

        public event getAccountListRequestCompletedEventHandler getAccountListRequestCompleted {
            add { fb += value; }
            remove { fb -= value; }
        }

        public event getAddressBookListRequestCompletedEventHandler getAddressBookListRequestCompleted {
            add { fc += value; }
            remove { fc -= value; }
        }

        public event getArchiveItemsRequestCompletedEventHandler getArchiveItemsRequestCompleted {
            add { fd += value; }
            remove { fd -= value; }
        }

        /// <summary>
        /// This name ends in RequestMessageCompleted rather than RequestCompleted, so subscribers
        /// must use exactly this name and its matching handler type.
        /// </summary>
        public event getAttachmentRequestMessageCompletedEventHandler getAttachmentRequestMessageCompleted {
            add { fe += value; }
            remove { fe -= value; }
        }

        public event getCategoryListRequestCompletedEventHandler getCategoryListRequestCompleted {
            add { ff += value; }
            remove { ff -= value; }
        }

        public event getContactHistoryFilterRequestCompletedEventHandler getContactHistoryFilterRequestCompleted {
            add { fg += value; }
            remove { fg -= value; }
        }

        public event getCustomListRequestCompletedEventHandler getCustomListRequestCompleted {
            add { fh += value; }
            remove { fh -= value; }
        }

        /// <summary>
        /// getDeltasRequestCompleted and getDeltaInfoRequestCompleted use separate fields. A
        /// handler added to one is not added to the other.
        /// </summary>
        public event getDeltasRequestCompletedEventHandler getDeltasRequestCompleted {
            add { fi += value; }
            remove { fi -= value; }
        }

        public event getDeltaInfoRequestCompletedEventHandler getDeltaInfoRequestCompleted {
            add { fj += value; }
            remove { fj -= value; }
        }

        public event getDiskSpaceUsageRequestCompletedEventHandler getDiskSpaceUsageRequestCompleted {
            add { fk += value; }
            remove { fk -= value; }
        }

        public event getDocumentTypeListRequestCompletedEventHandler getDocumentTypeListRequestCompleted {
            add { fl += value; }
            remove { fl -= value; }
        }

        public event getFolderRequestCompletedEventHandler getFolderRequestCompleted {
            add { fm += value; }
            remove { fm -= value; }
        }

        public event getFolderListRequestCompletedEventHandler getFolderListRequestCompleted {
            add { fn += value; }
            remove { fn -= value; }
        }

        public event getFreeBusyRequestCompletedEventHandler getFreeBusyRequestCompleted {
            add { fo += value; }
            remove { fo -= value; }
        }

        public event getItemRequestCompletedEventHandler getItemRequestCompleted {
            add { fp += value; }
            remove { fp -= value; }
        }

        public event getItemsRequestCompletedEventHandler getItemsRequestCompleted {
            add { fq += value; }
            remove { fq -= value; }
        }

        public event getJunkEntriesRequestCompletedEventHandler getJunkEntriesRequestCompleted {
            add { fr += value; }
            remove { fr -= value; }
        }

        /// <summary>
        /// Junk-mail settings and junk entries keep distinct subscriber lists, so code that needs
        /// both results must subscribe to both events.
        /// </summary>
        public event getJunkMailSettingsRequestCompletedEventHandler getJunkMailSettingsRequestCompleted {
            add { fs += value; }
            remove { fs -= value; }
        }

        public event getLibraryItemRequestCompletedEventHandler getLibraryItemRequestCompleted {
            add { ft += value; }
            remove { ft -= value; }
        }

        public event getLibraryListRequestCompletedEventHandler getLibraryListRequestCompleted {
            add { fu += value; }
            remove { fu -= value; }
        }

        public event getMemberOfRequestCompletedEventHandler getMemberOfRequestCompleted {
            add { fv += value; }
            remove { fv -= value; }
        }

        public event getNotifyListRequestCompletedEventHandler getNotifyListRequestCompleted {
            add { fw += value; }
            remove { fw -= value; }
        }

        /// <summary>
        /// Any new event added after this one needs its own field. Reusing an existing field would
        /// merge two events' subscriber lists, and removing from one would silently remove from the
        /// other.
        /// </summary>
        public event getQuickMessagesRequestCompletedEventHandler getQuickMessagesRequestCompleted {
            add { fx += value; }
            remove { fx -= value; }
        }
    }
}
