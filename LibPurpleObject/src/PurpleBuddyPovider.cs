using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LibPurpleObject
{
    public partial class PurpleBuddyPovider : IDisposable
    {
        private IntPtr _buddyProviderPtr;
        private BuddyProvider _buddyProvider;
        private DBuddyEvent _buddyOn;
        private DBuddyEvent _buddyOff;
        private DBuddyEvent _buddyRemove;
        private DBuddyEvent _buddyUpdate;
        private readonly QueuePresenceCollection _queuePresences;
        private readonly string RlibpurpleIcqProtocolName;
        private readonly string RIcqPhoneContactSign;

        public PurpleBuddyPovider()
        {
            _queuePresences = new QueuePresenceCollection();
            RlibpurpleIcqProtocolName = "prpl-icq";
            RIcqPhoneContactSign = "+";
            _buddyProvider = new BuddyProvider();
        }

        public void Init()
        {
            _buddyProvider = new BuddyProvider()
            {
                buddyOn = BuddyOn,
                buddyOff = BuddyOff,
                updateBuddy = UpdateBuddy,
                removeBuddy = RemoveBuddy
            };

            _buddyProviderPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(_buddyProvider));
            Marshal.StructureToPtr(_buddyProvider, _buddyProviderPtr, false);

            ImportFunctions.SetUIBuddyOps(_buddyProviderPtr);
        }

        public void AddBuddy(PurpleAccountImpl account, string username, string alias, string groupName)
        {
            username = username + "\0";
            alias = alias + "\0";
            groupName = groupName + "\0";

            var group = Encoding.UTF8.GetBytes(groupName);
            var user = Encoding.UTF8.GetBytes(username);
            var uAlias = Encoding.UTF8.GetBytes(alias);

            ImportFunctions.AddBuddy(account.CurrentObject, user, uAlias, group);
        }

        public void DeleteBuddyFromAccount(IntPtr buddy)
        {
            ImportFunctions.DeleteBuddy(buddy);
        }



        public DBuddyEvent EventBuddyOn
        {
            get { return _buddyOn; }
            set { _buddyOn = value; }
        }

        public DBuddyEvent EventBuddyOff
        {
            get { return _buddyOff; }
            set { _buddyOff = value; }
        }

        public DBuddyEvent EventBuddyUpdate
        {
            get { return _buddyUpdate; }
            set { _buddyUpdate = value; }
        }

        public DBuddyEvent EventBuddyRemove
        {
            get { return _buddyRemove; }
            set { _buddyRemove = value; }
        }

        public PurpleBuddy FindBuddy(PurpleAccountImpl account, string name)
        {
            return
                new PurpleBuddy(
                    new PurpleBuddyImp(ImportFunctions.purple_find_buddy(account.CurrentObject,
                        Marshal.StringToHGlobalAnsi(name))));
        }



        public void SendAddBuddy(PurpleAccountImpl account, IntPtr buddy)
        {
            if (account.CurrentObject != IntPtr.Zero && buddy != IntPtr.Zero)
            {

                ImportFunctions.purple_account_add_buddy_with_invite(account.CurrentObject, buddy, IntPtr.Zero);

            }
        }

        public IntPtr GetListBuddy()
        {
            IntPtr ptr = ImportFunctions.purple_blist_get_buddies();

            return ptr;
        }


        #region Event Buddy

        private void BuddyOn(IntPtr buddy)
        {
            if (_buddyOn == null)
            {
                return;
            }


            var obj = new PurpleBuddy(new PurpleBuddyImp(buddy));

            if (!string.IsNullOrEmpty(obj.Name))
            {
                var presence = new Presence
                {
                    BuddyUpdate = _buddyOn,
                    Buddy = obj
                };

                _queuePresences.AddPresnce(presence);
            }
        }

        private void BuddyOff(IntPtr buddy)
        {
            if (_buddyOff == null)
            {
                return;
            }


            var obj = new PurpleBuddy(new PurpleBuddyImp(buddy));
            _buddyOff(obj);
        }

        private void UpdateBuddy(IntPtr buddy)
        {
            if (_buddyUpdate == null || buddy == IntPtr.Zero)
            {
                return;
            }

            var obj = new PurpleBuddy(new PurpleBuddyImp(buddy));

            if (obj.Account.AccountInfo.Protocol.Equals(RlibpurpleIcqProtocolName) && BuddyIsICQPhoneContact(obj))
            {
                return;
            }

            if (!ImportFunctions.IsBuddyNull(buddy) && !string.IsNullOrEmpty(obj.Name))
            {
                var presence = new Presence
                {
                    BuddyUpdate = _buddyUpdate,
                    Buddy = obj
                };

                _queuePresences.AddPresnce(presence);
            }
        }

        private bool BuddyIsICQPhoneContact(PurpleBuddy b)
        {
            return b.Name.StartsWith(RIcqPhoneContactSign);
        }

        private void RemoveBuddy(IntPtr buddy)
        {
            if (_buddyRemove == null)
            {
                return;
            }

            var obj = new PurpleBuddy(new PurpleBuddyImp(buddy));
            _buddyRemove(obj);
        }

        #endregion

        #region Destructor
        public void Dispose()
        {
            if (_buddyProviderPtr != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(_buddyProviderPtr);
                _buddyProviderPtr = IntPtr.Zero;

                _buddyProvider.buddyOff = null;
                _buddyProvider.buddyOn = null;
                _buddyProvider.removeBuddy = null;
                _buddyProvider.updateBuddy = null;
            }
        }


        ~PurpleBuddyPovider()
        {
            Dispose();
        }

        #endregion

        private struct BuddyProvider
        {
            public DBuddy buddyOn;
            public DBuddy buddyOff;
            public DBuddy updateBuddy;
            public DBuddy removeBuddy;
        }

        public class Presence
        {
            public PurpleBuddy Buddy;
            public DBuddyEvent BuddyUpdate;
        }

        public partial class QueuePresence
        {
            private readonly work _work;
            private System.Collections.Queue queue;
            private readonly AsyncCallback callBack;


            private bool _isCompleted;

            public QueuePresence()
            {
                queue = new System.Collections.Queue();
                _isCompleted = true;
                _work = Work;

                callBack = UpdateCompited;
            }

            public void AddQueue(object a)
            {
                lock (queue)
                {
                    queue.Enqueue(a);
                    if (_isCompleted)
                    {
                        RunAsync();
                    }
                }
            }

            private void RunAsync()
            {
                _isCompleted = false;
                var obj = queue.Dequeue() as Presence;
                _work.BeginInvoke(obj, callBack, null);
            }

            private void Work(Presence presence)
            {
                if (presence != null)
                {
                    presence.BuddyUpdate(presence.Buddy);
                }
            }

            private void UpdateCompited(IAsyncResult result)
            {
                lock (queue)
                {
                    if (queue.Count == 0)
                    {
                        _isCompleted = true;
                        return;
                    }
                    RunAsync();
                }
            }
        }

        public class QueuePresenceCollection
        {
            private readonly System.Collections.Generic.Dictionary<IntPtr, QueuePresence> _listPresences;

            public void AddPresnce(Presence presence)
            {
                QueuePresence queue;

                if (_listPresences.ContainsKey(presence.Buddy.Account.CurrentObject))
                {
                    queue = _listPresences[presence.Buddy.Account.CurrentObject];
                }
                else
                {
                    queue = new QueuePresence();
                    _listPresences.Add(presence.Buddy.Account.CurrentObject, queue);
                }
                queue?.AddQueue(presence);
            }

            public QueuePresenceCollection()
            {
                _listPresences = new System.Collections.Generic.Dictionary<IntPtr, QueuePresence>();
            }
        }
    }
}
