/*
 * Turns the phone engine's outgoing COM event interface into .NET add and remove accessors, one
 * pair per event. All pairs share one connection point and one list of sink helpers, and a lock on
 * the provider instance guards both. The constructor only stores the container; the first add of
 * any event calls Init, which looks up the connection point and creates the list. Every add
 * advises a fresh sink helper that carries one delegate and its cookie. Every remove finds the
 * first helper holding an equal delegate, unadvises its cookie and drops it; if that helper was
 * the last one, the connection point is released and both fields are nulled, so a later add starts
 * over with Init.
 */
namespace VellaNix { 
	using System; 
	using System.Runtime.InteropServices; 
	using System.Collections;

	internal sealed partial class _IPhoneEvents_EventProvider : _IPhoneEvents_Event, IDisposable {

		/// <summary>
		/// Set once by the constructor and never reassigned; Init asks it for the connection point
		/// each time the provider goes from no handlers to one.
		/// </summary>
		System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per registered handler across all event kinds, so its Count is the
		/// total number of live advises; null before the first add and again after the last remove.
		/// </summary>
		ArrayList   m_aEventSinkHelpers;
		/// <summary>
		/// Null before Init has succeeded and again after the last remove; every add tests it to
		/// decide whether Init must run, and while the list is non-empty it never changes.
		/// </summary>
		System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Called only with the lock held and only when m_ConnectionPoint is null, so it runs on
		/// the first add after construction and on the first add after the list was emptied.
		/// </summary>
		private void Init() {
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// Interface id of the outgoing event interface; FindConnectionPoint looks up the
			// connection point by this exact id.
			Guid guid = new Guid(new byte[] {176, 107, 210, 152, 91, 55, 167, 74, 151, 191, 112, 197, 226, 193, 51, 69});
                              
			// The ComTypes signature turns a failed HRESULT into an exception, so if the container
			// has no such connection point Init exits with both fields still null and the calling
			// add releases the lock in its finally.
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pCP);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) pCP;
			// A fresh empty list each time, because the previous one was discarded when the last
			// handler was removed.
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each call advises a brand-new sink, so adding the same handler twice yields two sinks,
		/// two cookies and two list entries, each needing its own remove.
		/// </summary>
		public void add_OnSpeakerVolumeChange(_IPhoneEvents_OnSpeakerVolumeChangeEventHandler handler) {
			try {
				// Locking on the provider instance serialises every add and remove, so Init,
				// Advise and list changes never interleave across threads.
				System.Threading.Monitor.Enter(this);

				// Lazy setup: the connection point is held only while at least one handler of any
				// event kind is registered.
				if (m_ConnectionPoint == null)  {
					Init();
				}

				// One helper per handler; only the delegate field for this event is set and the
				// others stay null, which is what lets the remove methods of other events skip it.
				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				// Advise connects the helper and returns the cookie that Unadvise later needs; if
				// it throws, nothing is added to the list, and a connection point set by Init
				// stays assigned, so the next add reuses it without calling Init.
				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				// The cookie is the only key Unadvise accepts, so it must be stored on the helper
				// that remove will later find.
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnSpeakerVolumeChangeDelegate = handler;
				// Added last, so the list holds only helpers whose Advise returned normally.
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Looks for the first helper whose speaker volume delegate equals handler; delegate
		/// equality compares method and target, so a newly created delegate for the same method on
		/// the same object still matches. A handler that was never added, or null, matches nothing
		/// and the call changes nothing.
		/// </summary>
		public void remove_OnSpeakerVolumeChange(_IPhoneEvents_OnSpeakerVolumeChangeEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				// A null list means no handler of any kind is registered, so there is nothing to
				// unadvise.
				if (m_aEventSinkHelpers != null)  {
					// Count is taken before the loop; the loop breaks right after RemoveAt, so the
					// shrunk list is never indexed with the old count.
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						// Helpers created for other events have this field null and are skipped,
						// even though they share the list; the null test also keeps Equals from
						// being called on null.
						if (null != sinkHelper.m_OnSpeakerVolumeChangeDelegate && sinkHelper.m_OnSpeakerVolumeChangeDelegate.Equals(handler))  {
							// The entry leaves the list before Unadvise, so it is gone from the
							// list even if Unadvise throws.
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// itemCnt is the count before removal, so 1 means the list is now
							// empty across all event kinds. Example: with an incoming call handler
							// and this handler registered, itemCnt is 2 and the connection point
							// stays; removing the incoming call handler next sees itemCnt 1 and
							// releases it.
							if (1 == itemCnt)  {
								// Drops this runtime wrapper's reference to the connection point;
								// the field is nulled right after so nothing uses the released
								// wrapper.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								// Nulling the list too keeps both fields null together, which is
								// the state that makes the next add run Init and makes removes
								// return early.
								m_aEventSinkHelpers = null;
							}
							// Stops after the first match, so a handler added twice needs two
							// remove calls.
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Advises a separate helper carrying only the microphone volume delegate; while this
		/// registration exists, the shared connection point stays alive for every other event as
		/// well.
		/// </summary>
		public void add_OnMicrophoneVolumeChange(_IPhoneEvents_OnMicrophoneVolumeChangeEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				// nCookie starts at zero but is overwritten by Advise before it is stored on the
				// helper.
				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnMicrophoneVolumeChangeDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes one registration of this microphone volume handler; helpers for other events in
		/// the same list count toward itemCnt, so the release below happens only when this was the
		/// last handler of any kind.
		/// </summary>
		public void remove_OnMicrophoneVolumeChange(_IPhoneEvents_OnMicrophoneVolumeChangeEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnMicrophoneVolumeChangeDelegate && sinkHelper.m_OnMicrophoneVolumeChangeDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// Example: if this is the only handler left, itemCnt is 1, the list
							// empties, and the next add of any event runs Init again.
							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Speaker level handlers get their own helper and cookie like every other event; two
		/// registrations share nothing except the connection point and the list.
		/// </summary>
		public void add_OnSpeakerLevelChanged(_IPhoneEvents_OnSpeakerLevelChangedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnSpeakerLevelChangedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// A speaker level helper holding a different handler is skipped, because Equals compares
		/// method and target, and the loop moves on to the next entry.
		/// </summary>
		public void remove_OnSpeakerLevelChanged(_IPhoneEvents_OnSpeakerLevelChangedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnSpeakerLevelChangedDelegate && sinkHelper.m_OnSpeakerLevelChangedDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Microphone level add; the lock is released in finally even when Init or Advise throws,
		/// so a failed add never leaves the provider locked.
		/// </summary>
		public void add_OnMicrophoneLevelChanged(_IPhoneEvents_OnMicrophoneLevelChangedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnMicrophoneLevelChangedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removing a handler that is not registered walks the whole list without changing
		/// anything; with no registrations at all, the null check ends the call at once.
		/// </summary>
		public void remove_OnMicrophoneLevelChanged(_IPhoneEvents_OnMicrophoneLevelChangedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnMicrophoneLevelChangedDelegate && sinkHelper.m_OnMicrophoneLevelChangedDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							// Unadvise uses the cookie the matching add stored; that cookie
							// belongs to this connection point, and the helper that held it is
							// dropped, so it is never passed again.
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Incoming call handlers are advised one helper each; list order follows the order of add
		/// calls across all events.
		/// </summary>
		public void add_OnIncomingCall(_IPhoneEvents_OnIncomingCallEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnIncomingCallDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Searches from the front, so when one handler was added twice the earlier registration is
		/// unadvised first.
		/// </summary>
		public void remove_OnIncomingCall(_IPhoneEvents_OnIncomingCallEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnIncomingCallDelegate && sinkHelper.m_OnIncomingCallDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// When itemCnt is 1, the matched helper was the only entry, so the
							// list is empty after RemoveAt and the connection point can be
							// released.
							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Account status add; the first add of any event kind after construction, or after a full
		/// teardown, is the one that runs FindConnectionPoint through Init.
		/// </summary>
		public void add_OnAccountStatus(_IPhoneEvents_OnAccountStatusEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnAccountStatusDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removing one account status handler leaves other account status registrations and all
		/// other events connected.
		/// </summary>
		public void remove_OnAccountStatus(_IPhoneEvents_OnAccountStatusEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnAccountStatusDelegate && sinkHelper.m_OnAccountStatusDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// For a list of three, removing the entries one by one gives itemCnt
							// 3, then 2, then 1; only the third removal enters this block.
							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Call status add; the delegate is stored on the helper after Advise, and the helper joins
		/// the list only once both cookie and delegate are set.
		/// </summary>
		public void add_OnCallStatus(_IPhoneEvents_OnCallStatusEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnCallStatusDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The null test on the delegate field is needed because helpers for other events leave
		/// this field null, and calling Equals on it would throw.
		/// </summary>
		public void remove_OnCallStatus(_IPhoneEvents_OnCallStatusEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnCallStatusDelegate && sinkHelper.m_OnCallStatusDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// Reaching itemCnt 1 means this was the only remaining advise, so
							// releasing here cuts off no other handler.
							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Network status add; the whole body runs under the provider lock, so a concurrent remove
		/// cannot tear down the connection point between the null check and Advise.
		/// </summary>
		public void add_OnNetworkStatus(_IPhoneEvents_OnNetworkStatusEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnNetworkStatusDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Network status remove; a null handler never matches, because Equals with null returns
		/// false.
		/// </summary>
		public void remove_OnNetworkStatus(_IPhoneEvents_OnNetworkStatusEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnNetworkStatusDelegate && sinkHelper.m_OnNetworkStatusDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							// Unadvise is called on the same connection point that Advise used,
							// since m_ConnectionPoint cannot change while any helper is in the
							// list.
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// SIP message adornment add; like every add it makes its own advise, so the engine holds
		/// one connection per registered handler rather than one per event kind.
		/// </summary>
		public void add_OnAdornSipMessage(_IPhoneEvents_OnAdornSipMessageEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnAdornSipMessageDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Adornment handler remove; compares only the adornment delegate field of each helper and
		/// ignores its other fields.
		/// </summary>
		public void remove_OnAdornSipMessage(_IPhoneEvents_OnAdornSipMessageEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnAdornSipMessageDelegate && sinkHelper.m_OnAdornSipMessageDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// ReleaseComObject runs only after Unadvise has returned, so the last
							// cookie is handed back while the wrapper is still usable.
							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Incoming instant message session add; Init is skipped whenever a handler of any kind is
		/// already registered, because m_ConnectionPoint is then non-null.
		/// </summary>
		public void add_OnIncomingInstantMessageSession(_IPhoneEvents_OnIncomingInstantMessageSessionEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnIncomingInstantMessageSessionDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Incoming session remove; the loop bound is the count read under the lock, and no other
		/// thread can change the list until the lock is released.
		/// </summary>
		public void remove_OnIncomingInstantMessageSession(_IPhoneEvents_OnIncomingInstantMessageSessionEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnIncomingInstantMessageSessionDelegate && sinkHelper.m_OnIncomingInstantMessageSessionDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							// If this Unadvise throws, the helper is already out of the list, the
							// release block below is skipped, and the finally still releases the
							// lock.
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Session status add; the helper is created, advised and stored in that order, so a
		/// failure at any step leaves the list as it was.
		/// </summary>
		public void add_OnInstantMessageSessionStatus(_IPhoneEvents_OnInstantMessageSessionStatusEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnInstantMessageSessionStatusDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Session status remove; at most one helper is unadvised per call, because of the break
		/// after the first match.
		/// </summary>
		public void remove_OnInstantMessageSessionStatus(_IPhoneEvents_OnInstantMessageSessionStatusEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnInstantMessageSessionStatusDelegate && sinkHelper.m_OnInstantMessageSessionStatusDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// The count here includes helpers of every event kind, so session
							// status handlers decide the teardown only when one of them is the
							// last entry.
							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Contact list status add; the helper is referenced afterwards only through its list
		/// entry, which is how the matching remove finds it again.
		/// </summary>
		public void add_OnContactListStatus(_IPhoneEvents_OnContactListStatusEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnContactListStatusDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Contact list status remove; returns normally whether or not a match is found, so a
		/// caller cannot tell from this call whether anything was removed.
		/// </summary>
		public void remove_OnContactListStatus(_IPhoneEvents_OnContactListStatusEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnContactListStatusDelegate && sinkHelper.m_OnContactListStatusDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								// With both fields null the provider is back in its freshly
								// constructed state, except that the container reference is kept
								// for the next Init.
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Presence subscription request add; apart from Init on the first add, the lock is held
		/// for one Advise and one list append, whatever the number of registered handlers.
		/// </summary>
		public void add_OnNewPresenceSubscriptionRequest(_IPhoneEvents_OnNewPresenceSubscriptionRequestEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnNewPresenceSubscriptionRequestDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscription request remove; because equality needs the same method and target, the
		/// handler passed here must wrap the same method on the same object as the one that was
		/// added.
		/// </summary>
		public void remove_OnNewPresenceSubscriptionRequest(_IPhoneEvents_OnNewPresenceSubscriptionRequestEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnNewPresenceSubscriptionRequestDelegate && sinkHelper.m_OnNewPresenceSubscriptionRequestDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							// The cookie read here was set by the add that created this helper and
							// is the value the connection point returned for that sink.
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Call disconnected add; adds one list entry, so the count that remove compares with 1
		/// goes up by one.
		/// </summary>
		public void add_OnCallDisconnected(_IPhoneEvents_OnCallDisconnectedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnCallDisconnectedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Call disconnected remove; scans helpers in add order and stops at the first whose
		/// disconnected delegate equals handler.
		/// </summary>
		public void remove_OnCallDisconnected(_IPhoneEvents_OnCallDisconnectedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnCallDisconnectedDelegate && sinkHelper.m_OnCallDisconnectedDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// Same last-handler test as the other removes: itemCnt 1 before
							// removal means the list is empty now.
							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Call options request add; a throw from Advise leaves the list unchanged, so no cookie is
		/// ever stored for a failed advise.
		/// </summary>
		public void add_OnRequestToChangeCallOptions(_IPhoneEvents_OnRequestToChangeCallOptionsEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnRequestToChangeCallOptionsDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Call options request remove; using m_ConnectionPoint below is valid because a non-null
		/// list exists only after Init has set the connection point.
		/// </summary>
		public void remove_OnRequestToChangeCallOptions(_IPhoneEvents_OnRequestToChangeCallOptionsEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnRequestToChangeCallOptionsDelegate && sinkHelper.m_OnRequestToChangeCallOptionsDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							// The cookie unadvised here belongs only to this helper; other
							// registrations of the same handler keep their own cookies.
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Buddy presence add; the connection point found by Init is reused by every later add
		/// until the list empties.
		/// </summary>
		public void add_OnBuddyPresenceChanged(_IPhoneEvents_OnBuddyPresenceChangedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnBuddyPresenceChangedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Buddy presence remove; does nothing when no handler was ever added, because the list is
		/// still null.
		/// </summary>
		public void remove_OnBuddyPresenceChanged(_IPhoneEvents_OnBuddyPresenceChangedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnBuddyPresenceChangedDelegate && sinkHelper.m_OnBuddyPresenceChangedDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// Ends the use of the connection point obtained in Init; a later add
							// gets a new one from the container.
							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Buddy list status add; the helper joins the same list as the helpers of every other
		/// event, not a list kept per event.
		/// </summary>
		public void add_OnBuddyListStatus(_IPhoneEvents_OnBuddyListStatusEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnBuddyListStatusDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Buddy list status remove; Equals is called on the stored delegate, not on handler, so a
		/// null handler needs no null check of its own.
		/// </summary>
		public void remove_OnBuddyListStatus(_IPhoneEvents_OnBuddyListStatusEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnBuddyListStatusDelegate && sinkHelper.m_OnBuddyListStatusDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							// After this Unadvise the cookie is returned and the helper is no
							// longer referenced by the provider.
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Privacy rule status add; Monitor.Enter sits inside try, and the Exit in finally pairs
		/// with it on every path out of the body.
		/// </summary>
		public void add_OnPrivacyRuleStatus(_IPhoneEvents_OnPrivacyRuleStatusEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnPrivacyRuleStatusDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Privacy rule status remove; when two equal delegates are registered for this event, each
		/// call removes one of them, earliest first.
		/// </summary>
		public void remove_OnPrivacyRuleStatus(_IPhoneEvents_OnPrivacyRuleStatusEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnPrivacyRuleStatusDelegate && sinkHelper.m_OnPrivacyRuleStatusDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// Example: three registrations in total, removed one by one, give
							// itemCnt 3, 2 and 1; only the last call releases the connection
							// point.
							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Category added add; the delegate is stored on the helper after Advise returns and before
		/// the helper is added to the list.
		/// </summary>
		public void add_OnCategoryAdded(_IPhoneEvents_OnCategoryAddedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnCategoryAddedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Category added remove; the delegate field test skips helpers made by other adds, whose
		/// field here is null.
		/// </summary>
		public void remove_OnCategoryAdded(_IPhoneEvents_OnCategoryAddedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnCategoryAddedDelegate && sinkHelper.m_OnCategoryAddedDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// Only the connection point wrapper is released; the container field
							// is left as it is, because Init needs it again.
							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Category removed add; the same lazy Init check applies, so if this is the first add
		/// after a teardown it reconnects for every event kind.
		/// </summary>
		public void add_OnCategoryRemoved(_IPhoneEvents_OnCategoryRemovedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnCategoryRemovedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Category removed remove; state changes only when a match is found, and there is at most
		/// one match per call.
		/// </summary>
		public void remove_OnCategoryRemoved(_IPhoneEvents_OnCategoryRemovedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnCategoryRemovedDelegate && sinkHelper.m_OnCategoryRemovedDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							// Unadvise comes after RemoveAt and before any release, so the
							// connection point is still held when the cookie is returned.
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Category renamed add; every call that returns normally grows the shared list by exactly
		/// one.
		/// </summary>
		public void add_OnCategoryRenamed(_IPhoneEvents_OnCategoryRenamedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnCategoryRenamedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Category renamed remove; the lock also stops an add from running Init on a new
		/// connection point while this call is releasing the old one.
		/// </summary>
		public void remove_OnCategoryRenamed(_IPhoneEvents_OnCategoryRenamedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnCategoryRenamedDelegate && sinkHelper.m_OnCategoryRenamedDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// Reached only with a captured count of 1, which also means the match
							// was found at index 0.
							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Message waiting notification add; the cookie and delegate live on the helper, so the
		/// provider keeps no per-event state of its own.
		/// </summary>
		public void add_OnMessageWaitingNotification(_IPhoneEvents_OnMessageWaitingNotificationEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnMessageWaitingNotificationDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Message waiting notification remove; searches all helpers, since registrations for
		/// different events are mixed in one list.
		/// </summary>
		public void remove_OnMessageWaitingNotification(_IPhoneEvents_OnMessageWaitingNotificationEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnMessageWaitingNotificationDelegate && sinkHelper.m_OnMessageWaitingNotificationDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							// The cookie passed here came from the same connection point instance,
							// which stays fixed while the list is non-empty.
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscription error add; relies on the container stored by the constructor, which Init
		/// queries whenever the connection point is null.
		/// </summary>
		public void add_OnMessageWaitingSubscriptionError(_IPhoneEvents_OnMessageWaitingSubscriptionErrorEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnMessageWaitingSubscriptionErrorDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscription error remove; an unmatched handler leaves the cookies, the list and the
		/// connection point exactly as they were.
		/// </summary>
		public void remove_OnMessageWaitingSubscriptionError(_IPhoneEvents_OnMessageWaitingSubscriptionErrorEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnMessageWaitingSubscriptionErrorDelegate && sinkHelper.m_OnMessageWaitingSubscriptionErrorDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// The captured count of 1 makes the teardown independent of which
							// event kind the last handler belonged to.
							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Ready to dial add; each registration costs one Advise and one list slot, with nothing
		/// shared between handlers.
		/// </summary>
		public void add_OnReadyToDial(_IPhoneEvents_OnReadyToDialEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnReadyToDialDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Ready to dial remove; because matching uses delegate equality, a handler added through a
		/// different but equal delegate instance is still found.
		/// </summary>
		public void remove_OnReadyToDial(_IPhoneEvents_OnReadyToDialEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnReadyToDialDelegate && sinkHelper.m_OnReadyToDialDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							// Unadvise with this helper's cookie ends only this one registration;
							// other helpers stay advised.
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Dialing timed out add; if a remove has nulled m_ConnectionPoint, Init rebuilds both the
		/// connection point and an empty list before advising.
		/// </summary>
		public void add_OnDialingTimedOut(_IPhoneEvents_OnDialingTimedOutEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnDialingTimedOutDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Dialing timed out remove; the null list check and the loop both run under the lock, so
		/// another thread's last remove cannot null the list mid-scan.
		/// </summary>
		public void remove_OnDialingTimedOut(_IPhoneEvents_OnDialingTimedOutEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnDialingTimedOutDelegate && sinkHelper.m_OnDialingTimedOutDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// Teardown needs both fields nulled, because adds test the connection
							// point and removes test the list.
							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Transfer request add; the new helper's other delegate fields stay null, so only transfer
		/// request removes can match it.
		/// </summary>
		public void add_OnTransferRequest(_IPhoneEvents_OnTransferRequestEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnTransferRequestDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Transfer request remove; finds and drops the earliest equal registration and leaves
		/// later duplicates advised.
		/// </summary>
		public void remove_OnTransferRequest(_IPhoneEvents_OnTransferRequestEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnTransferRequestDelegate && sinkHelper.m_OnTransferRequestDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// Example: one transfer request handler and one call status handler
							// registered; removing the transfer handler sees itemCnt 2 and keeps
							// the connection point for the call status handler.
							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Transfer accepted add; runs Init first if no handler of any kind is registered, then
		/// advises one new helper for this handler.
		/// </summary>
		public void add_OnTransferAccepted(_IPhoneEvents_OnTransferAcceptedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnTransferAcceptedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Transfer accepted remove; walks the list in add order and unadvises only the first
		/// helper whose transfer accepted delegate equals handler.
		/// </summary>
		public void remove_OnTransferAccepted(_IPhoneEvents_OnTransferAcceptedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnTransferAcceptedDelegate && sinkHelper.m_OnTransferAcceptedDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// Entered only when the matched helper was the sole list entry, so
							// every event kind is now unregistered.
							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Provisioning result add; the cookie is stored only after Advise returns, so a helper in
		/// the list always has a cookie from a successful advise.
		/// </summary>
		public void add_OnProvisioningResult(_IPhoneEvents_OnProvisioningResultEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnProvisioningResultDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Provisioning result remove; with the list null, meaning nothing registered or a full
		/// teardown already done, the call returns without touching the connection point.
		/// </summary>
		public void remove_OnProvisioningResult(_IPhoneEvents_OnProvisioningResultEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnProvisioningResultDelegate && sinkHelper.m_OnProvisioningResultDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							// This cookie is the one this helper's own add received; unadvising it
							// leaves every other helper's cookie valid.
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Instant message received add; registrations for this event add to the same shared count
		/// as calls, presence and licence events.
		/// </summary>
		public void add_OnInstantMessageReceived(_IPhoneEvents_OnInstantMessageReceivedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnInstantMessageReceivedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Instant message received remove; a delegate registered twice is unadvised one
		/// registration per call.
		/// </summary>
		public void remove_OnInstantMessageReceived(_IPhoneEvents_OnInstantMessageReceivedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnInstantMessageReceivedDelegate && sinkHelper.m_OnInstantMessageReceivedDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// The list is empty only if itemCnt was 1, so this release never
							// happens while other helpers are still in the list.
							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Chat status add; the lock covers Init too, so two threads adding their first handlers at
		/// once cannot both call FindConnectionPoint.
		/// </summary>
		public void add_OnInstantMessageChatStatus(_IPhoneEvents_OnInstantMessageChatStatusEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnInstantMessageChatStatusDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Chat status remove; the match needs both a non-null chat status field and equality with
		/// handler, so helpers for other events never qualify.
		/// </summary>
		public void remove_OnInstantMessageChatStatus(_IPhoneEvents_OnInstantMessageChatStatusEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnInstantMessageChatStatusDelegate && sinkHelper.m_OnInstantMessageChatStatusDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Session closed add; the helper is advised on the current connection point, which is the
		/// same instance every earlier live add used.
		/// </summary>
		public void add_OnInstantMessageSessionClosed(_IPhoneEvents_OnInstantMessageSessionClosedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnInstantMessageSessionClosedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Session closed remove; leaves everything unchanged when no helper holds an equal session
		/// closed delegate.
		/// </summary>
		public void remove_OnInstantMessageSessionClosed(_IPhoneEvents_OnInstantMessageSessionClosedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnInstantMessageSessionClosedDelegate && sinkHelper.m_OnInstantMessageSessionClosedDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							// Unadvise runs while the lock is still held, so no add can append to
							// the list between the removal and the release decision.
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Send status add; each call appends one helper, so list order records registration order
		/// across all events.
		/// </summary>
		public void add_OnInstantMessageSendStatus(_IPhoneEvents_OnInstantMessageSendStatusEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnInstantMessageSendStatusDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Send status remove; the first equal send status delegate in list order is the one
		/// removed.
		/// </summary>
		public void remove_OnInstantMessageSendStatus(_IPhoneEvents_OnInstantMessageSendStatusEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnInstantMessageSendStatusDelegate && sinkHelper.m_OnInstantMessageSendStatusDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// Using the pre-removal count: 1 before RemoveAt means 0 after, so the
							// connection point has no remaining sinks from this provider.
							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Phone started add; registering here before any other event is what creates the
		/// connection point and the list through Init.
		/// </summary>
		public void add_OnPhoneStarted(_IPhoneEvents_OnPhoneStartedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnPhoneStartedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Phone started remove; a call with no registrations returns at the null check, and a call
		/// with no match leaves the list untouched.
		/// </summary>
		public void remove_OnPhoneStarted(_IPhoneEvents_OnPhoneStartedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnPhoneStartedDelegate && sinkHelper.m_OnPhoneStartedDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// After this block the next add of any event finds m_ConnectionPoint
							// null and calls Init again.
							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// DHCP options result add; one new helper and one new cookie per call, with only the DHCP
		/// delegate field set.
		/// </summary>
		public void add_OnDhcpOptionsResult(_IPhoneEvents_OnDhcpOptionsResultEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnDhcpOptionsResultDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// DHCP options result remove; the loop variable never exceeds the captured count, and the
		/// break ends the loop as soon as the list shrinks.
		/// </summary>
		public void remove_OnDhcpOptionsResult(_IPhoneEvents_OnDhcpOptionsResultEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnDhcpOptionsResultDelegate && sinkHelper.m_OnDhcpOptionsResultDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							// The helper's cookie identifies exactly this registration to the
							// connection point.
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Auto-config completed add; the handler is attached to a fresh helper and never merged
		/// with earlier registrations of the same delegate.
		/// </summary>
		public void add_OnAutoConfigCompleted(_IPhoneEvents_OnAutoConfigCompletedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnAutoConfigCompletedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Auto-config completed remove; removes the earliest equal registration and keeps any
		/// later duplicates connected.
		/// </summary>
		public void remove_OnAutoConfigCompleted(_IPhoneEvents_OnAutoConfigCompletedEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnAutoConfigCompletedDelegate && sinkHelper.m_OnAutoConfigCompletedDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// When this was the last handler of any kind, the wrapper is released
							// and both fields are nulled so the provider can start over.
							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Licence state add; like every add, it leaves m_ConnectionPoint and m_aEventSinkHelpers
		/// both non-null once it returns normally.
		/// </summary>
		public void add_OnLicenseState(_IPhoneEvents_OnLicenseStateEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_ConnectionPoint == null)  {
					Init();
				}

				_IPhoneEvents_SinkHelper sinkHelper    = new _IPhoneEvents_SinkHelper();
				int                 nCookie              =  0;

				m_ConnectionPoint.Advise(sinkHelper, out nCookie);
				sinkHelper.m_dwCookie                        = nCookie;
				sinkHelper.m_OnLicenseStateDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Licence state remove; matches on the licence delegate field only and ignores helpers
		/// registered for other events.
		/// </summary>
		public void remove_OnLicenseState(_IPhoneEvents_OnLicenseStateEventHandler handler) {
			try {
				System.Threading.Monitor.Enter(this);

				if (m_aEventSinkHelpers != null)  {
					int itemCnt = m_aEventSinkHelpers.Count;
					for (int i=0; i<itemCnt; i++)  {
						_IPhoneEvents_SinkHelper sinkHelper = (_IPhoneEvents_SinkHelper) m_aEventSinkHelpers[i];
						if (null != sinkHelper.m_OnLicenseStateDelegate && sinkHelper.m_OnLicenseStateDelegate.Equals(handler))  {
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// Example: a licence handler that is the sole registration gives
							// itemCnt 1, so the connection point is released and both fields are
							// nulled.
							if (1 == itemCnt)  {
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint     = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally  {
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Only casts and stores the container; no connection point is looked up until the first
		/// add of any event.
		/// </summary>
		public _IPhoneEvents_EventProvider(object container) {
			// An object that does not implement IConnectionPointContainer makes this cast throw
			// InvalidCastException, so the provider is never created for it.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}

		/// <summary>
		/// Runs the finalizer's work immediately instead of waiting for garbage collection.
		/// </summary>
		public void Dispose() {
			this.Finalize();
			// Stops the runtime from running the finalizer a second time when the object is later
			// collected.
			GC.SuppressFinalize(this);
		}
	} 
} 
