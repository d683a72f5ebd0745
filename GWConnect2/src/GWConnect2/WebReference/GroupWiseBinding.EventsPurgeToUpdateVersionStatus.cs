namespace GWConnect2.WebReference {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    public partial class GroupWiseBinding : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// hb through ia each back one custom event declared below, in the same order, and each is
        /// replaced by that event's add and remove loops; a null value is how Delegate.Combine and
        /// Delegate.Remove represent a list with no subscribers.
        /// </summary>
        private purgeDeletedItemsRequestCompletedEventHandler hb;
        /// <summary>
        /// hc backs purgeRequestCompleted and follows the same null-means-empty rule as hb.
        /// </summary>
        private purgeRequestCompletedEventHandler hc;
        private readCursorRequestCompletedEventHandler hd;
        private removeCustomDefinitionRequestCompletedEventHandler he;
        private removeItemRequestCompletedEventHandler hf;
        private removeItemsRequestCompletedEventHandler hg;
        private removeJunkEntryRequestCompletedEventHandler hh;
        private removeMembersRequestCompletedEventHandler hi;
        private removeNotifyRequestCompletedEventHandler hj;
        private removeProxyAccessRequestCompletedEventHandler hk;
        private removeProxyUserRequestCompletedEventHandler hl;
        private removeSignatureRequestCompletedEventHandler hm;
        /// <summary>
        /// hn backs replyRequestCompleted; as with the other fields, the stored delegate is never
        /// changed in place, only swapped for a newly built one.
        /// </summary>
        private replyRequestCompletedEventHandler hn;
        private resendRequestCompletedEventHandler ho;
        private resolveRequestCompletedEventHandler hp;
        private restoreItemRequestCompletedEventHandler hq;
        private retractRequestCompletedEventHandler hr;
        private sendItemRequestCompletedEventHandler hs;
        private setTimestampRequestCompletedEventHandler ht;
        private startFreeBusySessionRequestCompletedEventHandler hu;
        private streamedSearchRequestCompletedEventHandler hv;
        private stubItemRequestCompletedEventHandler hw;
        private unacceptRequestCompletedEventHandler hx;
        private unarchiveRequestCompletedEventHandler hy;
        private uncompleteRequestCompletedEventHandler hz;
        /// <summary>
        /// ia backs updateVersionStatusRequestCompleted, the last event in this group.
        /// </summary>
        private updateVersionStatusRequestCompletedEventHandler ia;


        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("acceptRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [return: System.Xml.Serialization.XmlElementAttribute("acceptResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public acceptResponse acceptRequest([System.Xml.Serialization.XmlElementAttribute("acceptRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] acceptRequest acceptRequest1) {
            // Invoke serializes acceptRequest1 as the single body element, sends it with the
            // members named gwTrace and session as SOAP headers, and blocks until the reply
            // arrives or an exception is thrown. Its first argument, produced by eRBOVaylL(4774),
            // is the method name Invoke uses to find this method's SOAP attributes, so it has to
            // resolve to the name of this method. A SOAP fault or a transport error comes out of
            // this call as an exception, not as a null result.
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(4774), new object[] {
                        acceptRequest1});
            // With the bare parameter style the reply body carries the acceptResponse element,
            // which ends up as the first entry of results; the cast turns that object back into
            // the typed response.
            return ((acceptResponse)(results[0]));
        }
        
        /// <remarks/>
        public void acceptRequestAsync(acceptRequest acceptRequest1) {
            // With a null userState the completion callback receives no state that could tell this
            // call apart from other pending calls.
            this.acceptRequestAsync(acceptRequest1, null);
        }
        
        /// <remarks/>
        public void acceptRequestAsync(acceptRequest acceptRequest1, object userState) {
            // The callback delegate is built on first use and reused by every later call on this
            // instance; if two first calls race, each just builds an equivalent delegate and
            // either one ends up stored.
            if ((this.acceptRequestOperationCompleted == null)) {
                this.acceptRequestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnacceptRequestOperationCompleted);
            }
            // InvokeAsync returns at once and later delivers the outcome to
            // acceptRequestOperationCompleted through the SynchronizationContext captured when the
            // call started. The name comes from eRBOVaylL(4804) and is used the same way as in the
            // synchronous call, to find the operation's SOAP metadata, while userState is passed
            // through so a handler can match the completion to its call.
            this.InvokeAsync(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(4804), new object[] {
                        acceptRequest1}, this.acceptRequestOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the completion posted by InvokeAsync for calls started by acceptRequestAsync;
        /// arg is the InvokeCompletedEventArgs carrying the deserialized results, any error, the
        /// cancel flag and the caller's state.
        /// </summary>
        private void OnacceptRequestOperationCompleted(object arg) {
            // When nothing is subscribed to acceptRequestCompleted, the results and any Error are
            // discarded and no event is raised.
            if ((this.acceptRequestCompleted != null)) {
                // The cast holds because InvokeAsync passes its completion arguments to the
                // callback in this shape.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass unchanged into
                // acceptRequestCompletedEventArgs, so a handler should check Error and Cancelled
                // before reading any result; sender is this client instance.
                this.acceptRequestCompleted(this, new acceptRequestCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public event purgeDeletedItemsRequestCompletedEventHandler purgeDeletedItemsRequestCompleted {
            // Subscribe without a lock: take a snapshot of hb, build a combined delegate from it,
            // and store that delegate only if hb still holds the snapshot. CompareExchange returns
            // the value it actually found, and if another thread changed hb in between, that value
            // differs from expected and the loop runs again from it, so neither subscription is
            // lost. With no contention the loop runs exactly once.
            add {
                // The field is read once, before the loop; every retry starts from the value
                // CompareExchange returned instead of reading hb again.
                purgeDeletedItemsRequestCompletedEventHandler current = this.hb;
                purgeDeletedItemsRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    // Delegate.Combine builds a new invocation list and leaves expected untouched,
                    // which is why the old snapshot is still valid to compare against.
                    // Combine(null, h) yields h, Combine(list, null) yields list unchanged, and
                    // adding a handler that is already present appends a second copy, so that
                    // handler then runs twice per raise.
                    purgeDeletedItemsRequestCompletedEventHandler updated = (purgeDeletedItemsRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    // Worked case: hb holds A, thread 1 snapshots A and builds A+B, and meanwhile
                    // thread 2 stores A+C. Thread 1's exchange finds A+C, does not store, and
                    // returns A+C; the loop then combines A+C with B and stores A+C+B.
                    current = System.Threading.Interlocked.CompareExchange(ref this.hb, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Unsubscribe uses the same retry loop, with Delegate.Remove in place of Combine.
            remove {
                purgeDeletedItemsRequestCompletedEventHandler current = this.hb;
                purgeDeletedItemsRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    // Remove takes out the last occurrence of value, returns the list unchanged
                    // when value is absent or null, and returns null once the last handler is
                    // gone, so hb goes back to its empty state. Removing from a null field gives
                    // null.
                    purgeDeletedItemsRequestCompletedEventHandler updated = (purgeDeletedItemsRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    // The loop's exit test casts both sides to object so that reference identity
                    // decides, which is what CompareExchange used; the delegate == operator would
                    // treat two different lists with equal members as equal and could end the loop
                    // even though nothing was stored.
                    current = System.Threading.Interlocked.CompareExchange(ref this.hb, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event purgeRequestCompletedEventHandler purgeRequestCompleted {
            // Same compare-and-exchange subscribe loop as purgeDeletedItemsRequestCompleted, here
            // on hc.
            add {
                purgeRequestCompletedEventHandler current = this.hc;
                purgeRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    // The cast is needed because Combine and Remove are declared to return
                    // Delegate; both operands here are purgeRequestCompletedEventHandler, so the
                    // result has that type too.
                    purgeRequestCompletedEventHandler updated = (purgeRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hc, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removing from hc follows the same pattern; a handler added twice must be removed
            // twice before it stops running.
            remove {
                purgeRequestCompletedEventHandler current = this.hc;
                purgeRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    purgeRequestCompletedEventHandler updated = (purgeRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hc, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event readCursorRequestCompletedEventHandler readCursorRequestCompleted {
            // Subscribes to readCursorRequestCompleted through hd with the snapshot, combine and
            // compare-exchange retry used by every event in this group.
            add {
                readCursorRequestCompletedEventHandler current = this.hd;
                readCursorRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    readCursorRequestCompletedEventHandler updated = (readCursorRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hd, updated, expected);
                } while ((object)current != (object)expected);
            }
            // If another thread changes hd between the snapshot and the exchange, the loop retries
            // against the newer list, so the removal is applied to whatever hd holds at that
            // moment.
            remove {
                readCursorRequestCompletedEventHandler current = this.hd;
                readCursorRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    readCursorRequestCompletedEventHandler updated = (readCursorRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hd, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event removeCustomDefinitionRequestCompletedEventHandler removeCustomDefinitionRequestCompleted {
            // Adds to he; because the combined delegate is a new object, any code already holding
            // the previous value of he keeps invoking the previous list.
            add {
                removeCustomDefinitionRequestCompletedEventHandler current = this.he;
                removeCustomDefinitionRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    removeCustomDefinitionRequestCompletedEventHandler updated = (removeCustomDefinitionRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.he, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removing a handler never added to he leaves the list as it was, and the exchange
            // stores an identical reference, ending the loop.
            remove {
                removeCustomDefinitionRequestCompletedEventHandler current = this.he;
                removeCustomDefinitionRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    removeCustomDefinitionRequestCompletedEventHandler updated = (removeCustomDefinitionRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.he, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event removeItemRequestCompletedEventHandler removeItemRequestCompleted {
            // Adds to hf for removeItemRequestCompleted; handlers run in the order they were
            // added, since Combine appends value after expected.
            add {
                removeItemRequestCompletedEventHandler current = this.hf;
                removeItemRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    removeItemRequestCompletedEventHandler updated = (removeItemRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hf, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from hf; if value is itself a multicast delegate, Remove takes out the last
            // place where its whole invocation list appears as a contiguous run.
            remove {
                removeItemRequestCompletedEventHandler current = this.hf;
                removeItemRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    removeItemRequestCompletedEventHandler updated = (removeItemRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hf, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event removeItemsRequestCompletedEventHandler removeItemsRequestCompleted {
            // Adds to hg for removeItemsRequestCompleted, the plural counterpart of the event
            // above, with its own field so the two lists never mix.
            add {
                removeItemsRequestCompletedEventHandler current = this.hg;
                removeItemsRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    removeItemsRequestCompletedEventHandler updated = (removeItemsRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hg, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from hg with the same retry loop; the number of passes grows only with how
            // many other threads change hg at the same moment.
            remove {
                removeItemsRequestCompletedEventHandler current = this.hg;
                removeItemsRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    removeItemsRequestCompletedEventHandler updated = (removeItemsRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hg, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event removeJunkEntryRequestCompletedEventHandler removeJunkEntryRequestCompleted {
            // Adds to hh for removeJunkEntryRequestCompleted; passing a null handler leaves hh
            // unchanged after one exchange.
            add {
                removeJunkEntryRequestCompletedEventHandler current = this.hh;
                removeJunkEntryRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    removeJunkEntryRequestCompletedEventHandler updated = (removeJunkEntryRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hh, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from hh; once the last handler goes, hh is null again, the same state it has
            // before any subscription.
            remove {
                removeJunkEntryRequestCompletedEventHandler current = this.hh;
                removeJunkEntryRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    removeJunkEntryRequestCompletedEventHandler updated = (removeJunkEntryRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hh, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event removeMembersRequestCompletedEventHandler removeMembersRequestCompleted {
            // Adds to hi for removeMembersRequestCompleted using the snapshot-and-swap loop
            // described on the first event.
            add {
                removeMembersRequestCompletedEventHandler current = this.hi;
                removeMembersRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    removeMembersRequestCompletedEventHandler updated = (removeMembersRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hi, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from hi; add and remove calls from different threads are each applied whole,
            // one at a time, in whatever order their exchanges succeed.
            remove {
                removeMembersRequestCompletedEventHandler current = this.hi;
                removeMembersRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    removeMembersRequestCompletedEventHandler updated = (removeMembersRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hi, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event removeNotifyRequestCompletedEventHandler removeNotifyRequestCompleted {
            // Adds to hj for removeNotifyRequestCompleted; expected holds the snapshot this pass
            // built from, and current holds what the exchange actually found.
            add {
                removeNotifyRequestCompletedEventHandler current = this.hj;
                removeNotifyRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    removeNotifyRequestCompletedEventHandler updated = (removeNotifyRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hj, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from hj; when current equals expected by reference, the new list was stored
            // and the loop exits.
            remove {
                removeNotifyRequestCompletedEventHandler current = this.hj;
                removeNotifyRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    removeNotifyRequestCompletedEventHandler updated = (removeNotifyRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hj, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event removeProxyAccessRequestCompletedEventHandler removeProxyAccessRequestCompleted {
            // Adds to hk for removeProxyAccessRequestCompleted with the same lock-free loop.
            add {
                removeProxyAccessRequestCompletedEventHandler current = this.hk;
                removeProxyAccessRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    removeProxyAccessRequestCompletedEventHandler updated = (removeProxyAccessRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hk, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from hk; worked case: hk is A+B+A and value is A, so Remove drops the final
            // A and stores A+B.
            remove {
                removeProxyAccessRequestCompletedEventHandler current = this.hk;
                removeProxyAccessRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    removeProxyAccessRequestCompletedEventHandler updated = (removeProxyAccessRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hk, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event removeProxyUserRequestCompletedEventHandler removeProxyUserRequestCompleted {
            // Adds to hl for removeProxyUserRequestCompleted; each successful pass stores a
            // brand-new delegate rather than changing the old one.
            add {
                removeProxyUserRequestCompletedEventHandler current = this.hl;
                removeProxyUserRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    removeProxyUserRequestCompletedEventHandler updated = (removeProxyUserRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hl, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from hl with the same compare-and-exchange retry.
            remove {
                removeProxyUserRequestCompletedEventHandler current = this.hl;
                removeProxyUserRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    removeProxyUserRequestCompletedEventHandler updated = (removeProxyUserRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hl, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event removeSignatureRequestCompletedEventHandler removeSignatureRequestCompleted {
            // Adds to hm for removeSignatureRequestCompleted, combining the snapshot with value
            // and publishing it only if hm is unchanged.
            add {
                removeSignatureRequestCompletedEventHandler current = this.hm;
                removeSignatureRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    removeSignatureRequestCompletedEventHandler updated = (removeSignatureRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hm, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from hm; a failed exchange costs one more Remove on the newer list, with no
            // blocking.
            remove {
                removeSignatureRequestCompletedEventHandler current = this.hm;
                removeSignatureRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    removeSignatureRequestCompletedEventHandler updated = (removeSignatureRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hm, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event replyRequestCompletedEventHandler replyRequestCompleted {
            // Adds to hn for replyRequestCompleted with the standard retry loop.
            add {
                replyRequestCompletedEventHandler current = this.hn;
                replyRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    replyRequestCompletedEventHandler updated = (replyRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hn, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from hn; worked case: hn is A and value is B, so Remove returns A itself,
            // the exchange stores A over A, and the loop ends.
            remove {
                replyRequestCompletedEventHandler current = this.hn;
                replyRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    replyRequestCompletedEventHandler updated = (replyRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hn, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event resendRequestCompletedEventHandler resendRequestCompleted {
            // Adds to ho for resendRequestCompleted by swapping in a combined list.
            add {
                resendRequestCompletedEventHandler current = this.ho;
                resendRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    resendRequestCompletedEventHandler updated = (resendRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.ho, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from ho with the same snapshot-and-swap pattern.
            remove {
                resendRequestCompletedEventHandler current = this.ho;
                resendRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    resendRequestCompletedEventHandler updated = (resendRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.ho, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event resolveRequestCompletedEventHandler resolveRequestCompleted {
            // Adds to hp for resolveRequestCompleted; the loop never waits on a lock, it only
            // repeats while another thread changes hp between read and exchange.
            add {
                resolveRequestCompletedEventHandler current = this.hp;
                resolveRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    resolveRequestCompletedEventHandler updated = (resolveRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hp, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from hp using Delegate.Remove on the snapshot.
            remove {
                resolveRequestCompletedEventHandler current = this.hp;
                resolveRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    resolveRequestCompletedEventHandler updated = (resolveRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hp, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event restoreItemRequestCompletedEventHandler restoreItemRequestCompleted {
            // Adds to hq for restoreItemRequestCompleted with the usual compare-exchange loop.
            add {
                restoreItemRequestCompletedEventHandler current = this.hq;
                restoreItemRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    restoreItemRequestCompletedEventHandler updated = (restoreItemRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hq, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from hq; if value was added to several different events, removing it here
            // affects hq alone.
            remove {
                restoreItemRequestCompletedEventHandler current = this.hq;
                restoreItemRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    restoreItemRequestCompletedEventHandler updated = (restoreItemRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hq, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event retractRequestCompletedEventHandler retractRequestCompleted {
            // Adds to hr for retractRequestCompleted; subscription order is kept because Combine
            // appends value to the end.
            add {
                retractRequestCompletedEventHandler current = this.hr;
                retractRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    retractRequestCompletedEventHandler updated = (retractRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hr, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from hr with the same retry logic.
            remove {
                retractRequestCompletedEventHandler current = this.hr;
                retractRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    retractRequestCompletedEventHandler updated = (retractRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hr, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event sendItemRequestCompletedEventHandler sendItemRequestCompleted {
            // Adds to hs for sendItemRequestCompleted via the snapshot, combine and exchange loop.
            add {
                sendItemRequestCompletedEventHandler current = this.hs;
                sendItemRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    sendItemRequestCompletedEventHandler updated = (sendItemRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hs, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from hs; a null value leaves hs as it was.
            remove {
                sendItemRequestCompletedEventHandler current = this.hs;
                sendItemRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    sendItemRequestCompletedEventHandler updated = (sendItemRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hs, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event setTimestampRequestCompletedEventHandler setTimestampRequestCompleted {
            // Adds to ht for setTimestampRequestCompleted with the standard loop.
            add {
                setTimestampRequestCompletedEventHandler current = this.ht;
                setTimestampRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    setTimestampRequestCompletedEventHandler updated = (setTimestampRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.ht, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from ht, retrying against the newer value whenever the exchange finds a list
            // other than the snapshot.
            remove {
                setTimestampRequestCompletedEventHandler current = this.ht;
                setTimestampRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    setTimestampRequestCompletedEventHandler updated = (setTimestampRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.ht, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event startFreeBusySessionRequestCompletedEventHandler startFreeBusySessionRequestCompleted {
            // Adds to hu for startFreeBusySessionRequestCompleted by publishing a combined
            // delegate.
            add {
                startFreeBusySessionRequestCompletedEventHandler current = this.hu;
                startFreeBusySessionRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    startFreeBusySessionRequestCompletedEventHandler updated = (startFreeBusySessionRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hu, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from hu with the same pattern.
            remove {
                startFreeBusySessionRequestCompletedEventHandler current = this.hu;
                startFreeBusySessionRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    startFreeBusySessionRequestCompletedEventHandler updated = (startFreeBusySessionRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hu, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event streamedSearchRequestCompletedEventHandler streamedSearchRequestCompleted {
            // Adds to hv for streamedSearchRequestCompleted with the retry loop.
            add {
                streamedSearchRequestCompletedEventHandler current = this.hv;
                streamedSearchRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    streamedSearchRequestCompletedEventHandler updated = (streamedSearchRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hv, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from hv; the object casts in the loop test keep the comparison to reference
            // identity.
            remove {
                streamedSearchRequestCompletedEventHandler current = this.hv;
                streamedSearchRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    streamedSearchRequestCompletedEventHandler updated = (streamedSearchRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hv, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event stubItemRequestCompletedEventHandler stubItemRequestCompleted {
            // Adds to hw for stubItemRequestCompleted, combining and swapping as above.
            add {
                stubItemRequestCompletedEventHandler current = this.hw;
                stubItemRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    stubItemRequestCompletedEventHandler updated = (stubItemRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hw, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from hw with the same compare-and-exchange retry.
            remove {
                stubItemRequestCompletedEventHandler current = this.hw;
                stubItemRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    stubItemRequestCompletedEventHandler updated = (stubItemRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hw, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event unacceptRequestCompletedEventHandler unacceptRequestCompleted {
            // Adds to hx for unacceptRequestCompleted with the standard loop.
            add {
                unacceptRequestCompletedEventHandler current = this.hx;
                unacceptRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    unacceptRequestCompletedEventHandler updated = (unacceptRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hx, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from hx; removing the sole handler returns null and stores it.
            remove {
                unacceptRequestCompletedEventHandler current = this.hx;
                unacceptRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    unacceptRequestCompletedEventHandler updated = (unacceptRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hx, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event unarchiveRequestCompletedEventHandler unarchiveRequestCompleted {
            // Adds to hy for unarchiveRequestCompleted by swapping in a combined list.
            add {
                unarchiveRequestCompletedEventHandler current = this.hy;
                unarchiveRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    unarchiveRequestCompletedEventHandler updated = (unarchiveRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hy, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from hy with the same pattern.
            remove {
                unarchiveRequestCompletedEventHandler current = this.hy;
                unarchiveRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    unarchiveRequestCompletedEventHandler updated = (unarchiveRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hy, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event uncompleteRequestCompletedEventHandler uncompleteRequestCompleted {
            // Adds to hz for uncompleteRequestCompleted with the lock-free loop.
            add {
                uncompleteRequestCompletedEventHandler current = this.hz;
                uncompleteRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    uncompleteRequestCompletedEventHandler updated = (uncompleteRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hz, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from hz, retrying if another thread changed hz since the snapshot.
            remove {
                uncompleteRequestCompletedEventHandler current = this.hz;
                uncompleteRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    uncompleteRequestCompletedEventHandler updated = (uncompleteRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.hz, updated, expected);
                } while ((object)current != (object)expected);
            }
        }
        
        /// <remarks/>
        public event updateVersionStatusRequestCompletedEventHandler updateVersionStatusRequestCompleted {
            // Adds to ia for updateVersionStatusRequestCompleted, the last event backed this way,
            // with the same snapshot, combine and exchange loop.
            add {
                updateVersionStatusRequestCompletedEventHandler current = this.ia;
                updateVersionStatusRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    updateVersionStatusRequestCompletedEventHandler updated = (updateVersionStatusRequestCompletedEventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.ia, updated, expected);
                } while ((object)current != (object)expected);
            }
            // Removes from ia; as with every accessor here, the loop ends when the exchange finds
            // exactly the snapshot it built from.
            remove {
                updateVersionStatusRequestCompletedEventHandler current = this.ia;
                updateVersionStatusRequestCompletedEventHandler expected;
                do {
                    expected = current;
                    updateVersionStatusRequestCompletedEventHandler updated = (updateVersionStatusRequestCompletedEventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange(ref this.ia, updated, expected);
                } while ((object)current != (object)expected);
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("acceptShareRequest", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [System.Web.Services.Protocols.SoapHeaderAttribute("gwTrace")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("session")]
        [return: System.Xml.Serialization.XmlElementAttribute("acceptShareResponse", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")]
        public acceptShareResponse acceptShareRequest([System.Xml.Serialization.XmlElementAttribute("acceptShareRequest", Namespace="http://schemas.novell.com/2005/01/GroupWise/methods")] acceptShareRequest acceptShareRequest1) {
            // Same blocking pattern as acceptRequest: the request becomes the bare body element,
            // the gwTrace and session members go out as SOAP headers, and eRBOVaylL(4834) supplies
            // the method name that Invoke looks up for this method's attributes.
            object[] results = this.Invoke(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(4834), new object[] {
                        acceptShareRequest1});
            // The first entry of results is cast to acceptShareResponse; if Invoke throws, this
            // line is never reached.
            return ((acceptShareResponse)(results[0]));
        }
        
        /// <remarks/>
        public void acceptShareRequestAsync(acceptShareRequest acceptShareRequest1) {
            // Forwards to the two-argument overload with a null userState, which starts the call
            // and returns without waiting for the reply.
            this.acceptShareRequestAsync(acceptShareRequest1, null);
        }
    }
}
