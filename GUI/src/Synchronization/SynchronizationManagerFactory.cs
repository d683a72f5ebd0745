/*
 * Builds and rebuilds the single SynchronizationManager that sends call, IM, group chat and SMS
 * history to GroupWise, Microsoft Exchange, SalesForce and the cloud history service. Each
 * synchronizer is wired three ways: the engine's per-item event and its completion event feed the
 * synchronizer, and the synchronizer's OnNeedSynchMessages feeds the engine's Put method.
 * Synchronizers are kept in fields so the Remove methods can unhook the same delegates, dispose
 * them and null the fields. A later Init then creates fresh ones from new profile settings.
 * History maps report new items through two handlers that forward ids to the current manager.
 */
using System;
using DataStore;
using DataStore.HistoryProcessing;
using DataStore.Operations;
using DataSynchronization;
using DataSynchronization.PutToHistoryQueue;
using DataSynchronization.Synchronizers;
using GUI.CloudWeb;
using QualeZa.Abstract;
using GUI.Infrastructure;
using GUI.WPF.ViewModel;
using GWConnect2;
using ElleLia.SoapEngine;
using ElleLia.SoapEngine.Interfaces;
using MsExchangeDriver;
using SalesForceAPI;
using ElleLia.SoapEngine.Data;
using GarviDex;
using SkyLock;

namespace GUI.Synchronization
{
    /// <summary>
    /// Singleton with a private constructor; obtain it through Instance.
    /// </summary>
    public class SynchronizationManagerFactory
    {
        /// <summary>
        /// Created lazily by Instance on first read.
        /// </summary>
        private static SynchronizationManagerFactory _instance;
        /// <summary>
        /// Current manager that the history-map handlers forward to. It is set only by
        /// InitSynchronizeManager, either when called directly or through the SynchManager getter.
        /// </summary>
        private SynchronizationManager _synchManager;

        /// <summary>
        /// Each synchronizer field is null until its Init method creates it, and its Remove method
        /// resets it to null. Because Init checks for null, calling Init alone never replaces an
        /// existing synchronizer.
        /// </summary>
        private CloudSynchronizer _cloudSynchronizer;
        private MailCallSynchronizer _gwCallSynchronizer;
        private MailImMessageSynchronizer _gwImSynchronizer;
        private GroupChatMessageSynchronizer _gwGChatSynchronizer;
        private MailSmsSynchronizer _gwSmsSynchronizer;


        /// <summary>
        /// Exchange counterparts of the GroupWise fields. They use the same synchronizer classes,
        /// built with SynchronizerName.MsExchange.
        /// </summary>
        private MailCallSynchronizer _exchangeCallSynchronizer;
        private MailImMessageSynchronizer _exchangeImSynchronizer;
        private GroupChatMessageSynchronizer _exchangeGChatSynchronizer;
        private MailSmsSynchronizer _exchangeSmsSynchronizer;

        /// <summary>
        /// SalesForce has call, IM and SMS synchronizers but no group chat one. Each is enabled by
        /// its own flag in the profile's Synchronization section.
        /// </summary>
        private SalesForceCallSychronizer _salesforceCallSynchronizer;
        private SalesForceImMessageSynchronizer _salesforceImSynchronizer;
        private SalesForceSmsSynchronizer _salesforceSmsSynchronizer;

        /// <summary>
        /// Shared contact-list storage. Its HistoryMap and GChatHistoryMap raise the add-to-synch
        /// events and hold the registered synchronizer types.
        /// </summary>
        private readonly ContactListMethods _storage;
        /// <summary>
        /// Profile that every Init method reads for flags, folders and intervals. It must be
        /// assigned before any Init runs, which is why InitSynchronizeManager and
        /// UpdateSynchronizer set it first.
        /// </summary>
        private TorbeLioManager _profiler;

        /// <summary>
        /// These delegates are added to the history maps' OnAddToSynchEvent when a manager is
        /// initialised. Assigning a new delegate later does not detach the one already subscribed.
        /// </summary>
        public EventHandler<EventAddSynchHistory> OnEventAddToHistoryForSynchronization { get; set; }
        public EventHandler<EventAddSynchHistory> OnEventAddToGChatHistoryForSynchronization { get; set; }

        private SynchronizationManagerFactory()
        {
            _storage = ContactListMethods.Instance;
            // The lambdas read the _synchManager field when the event fires, not when they are
            // created. They therefore forward to whichever manager was stored most recently.
            OnEventAddToHistoryForSynchronization = (sender, e) => _synchManager.AddHistoryItemToSynch(e.HistoryId);
            OnEventAddToGChatHistoryForSynchronization = (sender, e) => _synchManager.AddGChatHistoryToSynch(e.HistoryId);
        }

        /// <summary>
        /// Creates the factory on first access and returns the same instance afterwards.
        /// </summary>
        public static SynchronizationManagerFactory Instance
        {
            get { return _instance ?? (_instance = new SynchronizationManagerFactory()); }
        }

        public SynchronizationManager SynchManager
        {
            get
            {
                if (_synchManager == null)
                {
                    // The first read builds the manager from the process-wide GroupWise manager,
                    // history service, current SalesForce controller, Exchange manager and
                    // profile. Later reads return the stored instance.
                    _synchManager = InitSynchronizeManager(GWManager.Instance, HistoryServiceImplFactory.HistoryService(),
                        MainViewModel.Instance.SalesForceGod.CurrentController, ExchangeManager.Instance, GwtalkProfile.Instance.Profile);
                }
                return _synchManager;
            }
        }

        /// <summary>
        /// Creates, wires and starts a manager, then stores it as the current one. When cloud
        /// synchronization is enabled, only the Exchange synchronizers and all four queuing objects
        /// are added. Otherwise the four synchronizer types are registered and the GroupWise, cloud
        /// and SalesForce synchronizers are added as well. Each Init step still returns early while
        /// GWManager reports a connection.
        /// </summary>
        public SynchronizationManager InitSynchronizeManager(ISynchronizationEvents gwEngine,
                                                            IHistoryService service, ISalesForceController sfConnector, ISynchronizationEvents exchangeEngine,
                                                            TorbeLioManager profile)
        {
            SynchronizationManager synchManager = new SynchronizationManager();
            _profiler = profile;
            // Everything inside this block is skipped when synchronization runs through the cloud.
            if (!EntitiesHelpers.SynchronizeViaCloudEnabled())
            {
                // Makes sure each synchronizer name is registered in the history map, adding any
                // name that is missing.
                _storage.HistoryMap.CheckOrAddSynchronizerType(SynchronizerName.Groupwise);
                _storage.HistoryMap.CheckOrAddSynchronizerType(SynchronizerName.Cloud);
                _storage.HistoryMap.CheckOrAddSynchronizerType(SynchronizerName.SalesForce);
                _storage.HistoryMap.CheckOrAddSynchronizerType(SynchronizerName.MsExchange);

                _profiler = profile;

                synchManager = new SynchronizationManager();

                // Clears synchronizers and queuing objects so the manager holds only what is added
                // below.
                synchManager.RemoveAllSynchronizers();
                synchManager.RemoveAllEnqueueObjects();

                InitGroupwiseSynchronizers(synchManager, gwEngine);
                InitCloudSynchronizers(synchManager, service);
                InitSalesForceSynchronizers(synchManager, sfConnector);
            }

            // Runs on both branches, so Exchange synchronization does not depend on the cloud
            // setting.
            InitMsExchangeSynchronizers(synchManager, exchangeEngine);
            // Queuing objects for all four targets are added even when no synchronizer for a
            // target was created.
            synchManager.AddEnqueueObject(new GroupWiseQueuing());
            synchManager.AddEnqueueObject(new CloudQueuing());
            synchManager.AddEnqueueObject(new SalesForceQueuing());
            synchManager.AddEnqueueObject(new ExchangeQueuing());

            // Hooks the forwarding handlers to both history maps. Each call of this method
            // subscribes them again.
            _storage.HistoryMap.OnAddToSynchEvent += OnEventAddToHistoryForSynchronization;
            _storage.GChatHistoryMap.OnAddToSynchEvent += OnEventAddToGChatHistoryForSynchronization;

            // Starts only after all synchronizers and queues are in place.
            synchManager.StartSynchronization();

            // Stored only after starting; from here on the history-map handlers forward to this
            // manager.
            _synchManager = synchManager;
            return synchManager;
        }

        /// <summary>
        /// Rebuilds the synchronizers on an existing manager after settings change. It stops the
        /// manager first so nothing runs during teardown. It then removes every family so the
        /// fields are null, lets Init recreate them from the new profile, and restarts. Without the
        /// Remove calls, the null checks in Init would keep the old synchronizers and their old
        /// intervals. A null manager is returned as null, with only the profile updated. Queuing
        /// objects and history-map subscriptions are left unchanged.
        /// </summary>
        public SynchronizationManager UpdateSynchronizer(SynchronizationManager synchManager, ISynchronizationEvents gwEngine,
                                                        IHistoryService service, ISalesForceController sfConnector, ISynchronizationEvents exchangeEngine,
                                                        TorbeLioManager profile)
        {
            // Must be set before the Init calls below, because they read the profile.
            _profiler = profile;

	        if (synchManager != null)
            {
            	// Stopping comes before any removal.
            	synchManager.StopSynchronization();
	            synchManager.RemoveAllSynchronizers();
	            // Each Remove unhooks and disposes one family and nulls its fields, so the
	            // following Init calls create new instances.
	            RemoveGroupwiseSynchronizers(gwEngine);
	            RemoveCloudSynchronizers(service);
	            RemoveSalesForceSynchronizers(sfConnector);
	            RemoveExchangeSynchronizers(exchangeEngine);

	            // Re-adds synchronizers in the same GroupWise, cloud, SalesForce, Exchange order
	            // used by the Remove calls above.
	            InitGroupwiseSynchronizers(synchManager, gwEngine);
	            InitCloudSynchronizers(synchManager, service);
	            InitSalesForceSynchronizers(synchManager, sfConnector);
	            InitMsExchangeSynchronizers(synchManager, exchangeEngine);
	            synchManager.StartSynchronization();
            }
           
            // Returns the same instance that was passed in, not a new manager.
            return synchManager;
        }

        /// <summary>
        /// Adds the cloud synchronizer only when a history service is given, none exists yet and
        /// cloud IM synchronization is enabled in the profile.
        /// </summary>
        private void InitCloudSynchronizers(SynchronizationManager synchManager, IHistoryService service)
        {
            // Like the other Init methods, returns without any change while GWManager reports a
            // connection.
            if (GWManager.Instance.IsConnect()) return;
            if (service != null && _cloudSynchronizer == null &&_profiler.Synchronization.CloudImSynchEnabled)
            {
                _cloudSynchronizer = new CloudSynchronizer();
                // The interval is configured in minutes and converted to milliseconds; a value of
                // zero or less falls back to 5 minutes. Example: 3 gives 180000 ms, and 0 gives
                // 300000 ms.
                _cloudSynchronizer.TimerInterval = (_profiler.Synchronization.CloudSynchInterval > 0 ? _profiler.Synchronization.CloudSynchInterval : 5)*60000;
                // Results and completion from the service flow back into the synchronizer.
                // OnNeedSynchMessages, below, hands the items the synchronizer asks for to the
                // service.
                service.OnMessageSynchronized += _cloudSynchronizer.CloudEventSync;
                service.OnSynchronizationCompleted += _cloudSynchronizer.SynchronizationCompleted;
                _cloudSynchronizer.OnNeedSynchMessages += service.CloudSynchMessages;
                synchManager.AddSynchronizer(_cloudSynchronizer);
            }
        }

        /// <summary>
        /// Sets the GroupWise folder configuration and adds up to four synchronizers: SMS, call, IM
        /// and group chat. Each needs its profile flag, a license check and a still-null field.
        /// </summary>
        private void InitGroupwiseSynchronizers(SynchronizationManager synchManager, ISynchronizationEvents gwEngine)
        {
            if (GWManager.Instance.IsConnect()) return;

            // The folder configuration is built from the profile even when no engine is given.
            var folders = new ConfigFolders(_profiler.GWAdditional);
            if (gwEngine != null)
            {
                // Assigned on every call with an engine, whether or not any synchronizer is
                // created afterwards.
                gwEngine.CallsFolder = folders;
                //SMS
                if (_gwSmsSynchronizer == null &&_profiler.GWAdditional.SendSMSEventGW && LicenseManager.IsAllowed(AllowedFeature.RSendSmsEventsToGw))
                {
                    // The engine pushes SMS results and completion into the synchronizer, and the
                    // synchronizer asks the engine to put pending SMS through PutSmsToSynchronize.
                    _gwSmsSynchronizer = new MailSmsSynchronizer(SynchronizerName.Groupwise);
                    gwEngine.SMSMessageSyncEvent += _gwSmsSynchronizer.SMSMesageSyncEvent;
                    gwEngine.AllSmsSynchCompleted += _gwSmsSynchronizer.SynchronizationCompleted;
                    _gwSmsSynchronizer.OnNeedSynchMessages += gwEngine.PutSmsToSynchronize;
                    synchManager.AddSynchronizer(_gwSmsSynchronizer);
                }
                //CALL
                if (_gwCallSynchronizer == null && GwtalkProfile.Instance.Profile.GWAdditional.SendPhoneEvents2GW &&  LicenseManager.IsAllowed(AllowedFeature.RSendPhoneEventsToGw))
                {
                    // The flag that enables calls is read from GwtalkProfile.Instance.Profile, not
                    // from _profiler. NeedToSynchRecords is taken from _profiler's AttachRecord
                    // flag.
                    _gwCallSynchronizer = new MailCallSynchronizer(SynchronizerName.Groupwise)
                    {
                        NeedToSynchRecords =  _profiler.GWAdditional.AttachRecord
                    };
                    gwEngine.AllCallEventSynchCompleted += _gwCallSynchronizer.SynchronizationCompleted;
                    gwEngine.MessageSyncEvent += _gwCallSynchronizer.CallSync;
                    _gwCallSynchronizer.OnNeedSynchMessages += gwEngine.PutCallToSynchronize;
                    synchManager.AddSynchronizer(_gwCallSynchronizer);
                }
                //IM
                if (_gwImSynchronizer == null &&_profiler.GWAdditional.SendIMEventGW && LicenseManager.IsAllowed(AllowedFeature.RSendImEventsToGw))
                {
                    // Same minutes-to-milliseconds rule as elsewhere: an IMTimerInterval of 10
                    // gives 600000 ms, and 0 or less gives 300000 ms.
                    _gwImSynchronizer = new MailImMessageSynchronizer(SynchronizerName.Groupwise)
                    {
                        TimerInterval = (_profiler.GWAdditional.IMTimerInterval > 0 ? _profiler.GWAdditional.IMTimerInterval : 5)*60000
                    };
                    gwEngine.ImMessageSyncEvent += _gwImSynchronizer.ImMessageSync;
                    gwEngine.AllImEventSynchCompleted += _gwImSynchronizer.SynchronizationCompleted;
                    _gwImSynchronizer.OnNeedSynchMessages += gwEngine.PutImToSynchronize;
                    synchManager.AddSynchronizer(_gwImSynchronizer);
                }

                // Group chat is gated by the IM license feature rather than a feature of its own.
                if (_gwGChatSynchronizer == null && _profiler.GWAdditional.SendGChatEventGW && LicenseManager.IsAllowed(AllowedFeature.RSendImEventsToGw))
                {
                    // The group chat timer uses GChatTimerInterval with the same 5-minute
                    // fallback.
                    _gwGChatSynchronizer = new GroupChatMessageSynchronizer(SynchronizerName.Groupwise)
                    {
                        TimerInterval = (_profiler.GWAdditional.GChatTimerInterval > 0 ? _profiler.GWAdditional.GChatTimerInterval : 5) * 60000 
                    };
                    gwEngine.GroupChatMessageSyncEvent += _gwGChatSynchronizer.GChatMessageSynchronized;
                    gwEngine.AllGChatEventSynchCompleted += _gwGChatSynchronizer.SynchronizationCompleted;
                    _gwGChatSynchronizer.OnNeedSynchMessages += gwEngine.PutGChatToSynchronize;
                    synchManager.AddSynchronizer(_gwGChatSynchronizer);
                }
            }
        }

        /// <summary>
        /// Adds SalesForce call, IM and SMS synchronizers, each when its profile flag is on and its
        /// field is null. Only the IM synchronizer gets a timer interval here.
        /// </summary>
        private void InitSalesForceSynchronizers(SynchronizationManager synchManager, ISalesForceController sfConnector)
        {
            if (GWManager.Instance.IsConnect()) return;

            if (sfConnector != null)
            {
                if (_salesforceCallSynchronizer == null &&_profiler.Synchronization.SalesForceCallSynchEnabled)
                {
                    // The connector reports call results and completion to the synchronizer, and
                    // the synchronizer asks the connector to put calls into SalesForce.
                    _salesforceCallSynchronizer = new SalesForceCallSychronizer();
                    sfConnector.OnCallSynchronizationCompleted += _salesforceCallSynchronizer.SynchronizationCompleted;
                    sfConnector.OnCallSynchronized += _salesforceCallSynchronizer.CallSynchronized;
                    _salesforceCallSynchronizer.OnNeedSynchMessages += sfConnector.PutCallToSalesForce;

                    synchManager.AddSynchronizer(_salesforceCallSynchronizer);
                }

                if (_salesforceImSynchronizer == null && _profiler.Synchronization.SalesForceImSynchEnabled)
                {
                    // SalesForceImSynchInterval is in minutes and becomes 5 when it is not
                    // positive. Example: 2 gives 120000 ms.
                    _salesforceImSynchronizer = new SalesForceImMessageSynchronizer
                    {
                        TimerInterval = (_profiler.Synchronization.SalesForceImSynchInterval > 0 ? _profiler.Synchronization.SalesForceImSynchInterval : 5) * 60000
                    };
                    sfConnector.OnImSynchronizationCompleted += _salesforceImSynchronizer.SynchronizationCompleted;
                    sfConnector.OnImSynchronized += _salesforceImSynchronizer.ImMessageSync;
                    _salesforceImSynchronizer.OnNeedSynchMessages += sfConnector.PutImToSalesForce;

                    synchManager.AddSynchronizer(_salesforceImSynchronizer);
                }

                if (_salesforceSmsSynchronizer == null &&_profiler.Synchronization.SalesForceSmsSynchEnabled)
                {
                    // Wired like the call synchronizer, but through the SMS events and
                    // PutSmsToSalesForce.
                    _salesforceSmsSynchronizer = new SalesForceSmsSynchronizer();
                    sfConnector.OnSmsSynchronizationCompleted += _salesforceSmsSynchronizer.SynchronizationCompleted;
                    sfConnector.OnSmsSynchronized += _salesforceSmsSynchronizer.SMSMesageSyncEvent;
                    _salesforceSmsSynchronizer.OnNeedSynchMessages += sfConnector.PutSmsToSalesForce;

                    synchManager.AddSynchronizer(_salesforceSmsSynchronizer);
                }
            }
        }

        /// <summary>
        /// Mirrors the GroupWise setup for Exchange, reading the profile's ExchangeAdditional
        /// section and using the same license features. This runs on both branches of
        /// InitSynchronizeManager.
        /// </summary>
        private void InitMsExchangeSynchronizers(SynchronizationManager synchManager, ISynchronizationEvents exchangeEngine)
        {
            if (GWManager.Instance.IsConnect()) return;

            var folders = new ConfigFolders(_profiler.ExchangeAdditional);
            if (exchangeEngine != null)
            {
                // Assigned whenever an engine is given, before any synchronizer is considered.
                exchangeEngine.CallsFolder = folders;
                //SMS
                if (_exchangeSmsSynchronizer == null &&_profiler.ExchangeAdditional.SendSMSEventGW && LicenseManager.IsAllowed(AllowedFeature.RSendSmsEventsToGw))
                {
                    // Reuses the same SMS synchronizer class as GroupWise; the target name keeps
                    // their history records apart.
                    _exchangeSmsSynchronizer = new MailSmsSynchronizer(SynchronizerName.MsExchange);
                    exchangeEngine.SMSMessageSyncEvent += _exchangeSmsSynchronizer.SMSMesageSyncEvent;
                    exchangeEngine.AllSmsSynchCompleted += _exchangeSmsSynchronizer.SynchronizationCompleted;
                    _exchangeSmsSynchronizer.OnNeedSynchMessages += exchangeEngine.PutSmsToSynchronize;
                    synchManager.AddSynchronizer(_exchangeSmsSynchronizer);
                }
                //CALL
                if (_exchangeCallSynchronizer == null && _profiler.ExchangeAdditional.SendPhoneEvents2GW &&
                    LicenseManager.IsAllowed(AllowedFeature.RSendPhoneEventsToGw))
                {
                    // Unlike the GroupWise path, the call flag here comes from _profiler.
                    // NeedToSynchRecords comes from ExchangeAdditional.AttachRecord.
                    _exchangeCallSynchronizer = new MailCallSynchronizer(SynchronizerName.MsExchange)
                    {
                        NeedToSynchRecords =  _profiler.ExchangeAdditional.AttachRecord
                    };
                    exchangeEngine.AllCallEventSynchCompleted += _exchangeCallSynchronizer.SynchronizationCompleted;
                    exchangeEngine.MessageSyncEvent += _exchangeCallSynchronizer.CallSync;
                    _exchangeCallSynchronizer.OnNeedSynchMessages += exchangeEngine.PutCallToSynchronize;
                    synchManager.AddSynchronizer(_exchangeCallSynchronizer);
                }
                //IM
                if (_exchangeImSynchronizer == null &&_profiler.ExchangeAdditional.SendIMEventGW && LicenseManager.IsAllowed(AllowedFeature.RSendImEventsToGw))
                {
                    // The IM interval is in minutes with a 5-minute fallback, so an
                    // IMTimerInterval of 1 gives 60000 ms.
                    _exchangeImSynchronizer = new MailImMessageSynchronizer(SynchronizerName.MsExchange)
                    {
                        TimerInterval = (_profiler.ExchangeAdditional.IMTimerInterval > 0 ? _profiler.ExchangeAdditional.IMTimerInterval : 5) * 60000
                    };
                    exchangeEngine.ImMessageSyncEvent += _exchangeImSynchronizer.ImMessageSync;
                    exchangeEngine.AllImEventSynchCompleted += _exchangeImSynchronizer.SynchronizationCompleted;

                    _exchangeImSynchronizer.OnNeedSynchMessages += exchangeEngine.PutImToSynchronize;
                    synchManager.AddSynchronizer(_exchangeImSynchronizer);
                }

                if (_exchangeGChatSynchronizer == null && _profiler.ExchangeAdditional.SendGChatEventGW && LicenseManager.IsAllowed(AllowedFeature.RSendImEventsToGw))
                {
                    // Group chat again uses the IM license feature and GChatTimerInterval with the
                    // same fallback.
                    _exchangeGChatSynchronizer = new GroupChatMessageSynchronizer(SynchronizerName.MsExchange)
                    {
                        TimerInterval = (_profiler.ExchangeAdditional.GChatTimerInterval > 0 ? _profiler.ExchangeAdditional.GChatTimerInterval : 5) * 60000
                    };
                    exchangeEngine.GroupChatMessageSyncEvent += _exchangeGChatSynchronizer.GChatMessageSynchronized;
                    exchangeEngine.AllGChatEventSynchCompleted += _exchangeGChatSynchronizer.SynchronizationCompleted;

                    _exchangeGChatSynchronizer.OnNeedSynchMessages += exchangeEngine.PutGChatToSynchronize;
                    synchManager.AddSynchronizer(_exchangeGChatSynchronizer);
                }
            }
        }

        /// <summary>
        /// Undoes InitCloudSynchronizers by removing the same three subscriptions, disposing the
        /// synchronizer and nulling the field. Removal with -= matches because method-group
        /// delegates with the same target and method compare equal. The service is used whenever a
        /// synchronizer exists, so it must be the service the synchronizer was wired to.
        /// </summary>
        private void RemoveCloudSynchronizers(IHistoryService service)
        {
            if (_cloudSynchronizer != null)
            {
                service.OnMessageSynchronized -= _cloudSynchronizer.CloudEventSync;
                service.OnSynchronizationCompleted -= _cloudSynchronizer.SynchronizationCompleted;
                _cloudSynchronizer.OnNeedSynchMessages -= service.CloudSynchMessages;
                // Disposed only after it is unhooked, so the service no longer calls into it.
                _cloudSynchronizer.Dispose();
                // A null field lets the next InitCloudSynchronizers create a new synchronizer.
                _cloudSynchronizer = null;
            }
        }

        /// <summary>
        /// Returns early while GWManager reports a connection, unlike the other Remove methods. In
        /// that case the GroupWise fields keep their synchronizers.
        /// </summary>
        private void RemoveGroupwiseSynchronizers(ISynchronizationEvents gwEngine)
        {
            if (GWManager.Instance.IsConnect()) return;

            // With a null engine nothing is unhooked and the fields keep their values, so a later
            // Init will not recreate these synchronizers.
            if (gwEngine != null)
            {
                //SMS
                if (_gwSmsSynchronizer != null)
                {
                    // Each block removes exactly the three subscriptions that Init added, then
                    // disposes the synchronizer and clears its field.
                    gwEngine.SMSMessageSyncEvent -= _gwSmsSynchronizer.SMSMesageSyncEvent;
                    gwEngine.AllSmsSynchCompleted -= _gwSmsSynchronizer.SynchronizationCompleted;
                    _gwSmsSynchronizer.OnNeedSynchMessages -= gwEngine.PutSmsToSynchronize;
                    _gwSmsSynchronizer.Dispose();
                    _gwSmsSynchronizer = null;
                }
                //CALL
                if (_gwCallSynchronizer != null)
                {
                    gwEngine.AllCallEventSynchCompleted -= _gwCallSynchronizer.SynchronizationCompleted;
                    gwEngine.MessageSyncEvent -= _gwCallSynchronizer.CallSync;
                    _gwCallSynchronizer.OnNeedSynchMessages -= gwEngine.PutCallToSynchronize;
                    _gwCallSynchronizer.Dispose();
                    _gwCallSynchronizer = null;
                }
                //IM
                if (_gwImSynchronizer != null)
                {
                    gwEngine.ImMessageSyncEvent -= _gwImSynchronizer.ImMessageSync;
                    gwEngine.AllImEventSynchCompleted -= _gwImSynchronizer.SynchronizationCompleted;
                    _gwImSynchronizer.OnNeedSynchMessages -= gwEngine.PutImToSynchronize;
                    _gwImSynchronizer.Dispose();
                    _gwImSynchronizer = null;
                }

                if (_gwGChatSynchronizer != null)
                {
                    gwEngine.GroupChatMessageSyncEvent -= _gwGChatSynchronizer.GChatMessageSynchronized;
                    gwEngine.AllGChatEventSynchCompleted -=_gwGChatSynchronizer.SynchronizationCompleted;
                    _gwGChatSynchronizer.OnNeedSynchMessages -= gwEngine.PutGChatToSynchronize;
                    _gwGChatSynchronizer.Dispose();
                    _gwGChatSynchronizer = null;
                }
            }
        }

        /// <summary>
        /// Same teardown for the Exchange synchronizers, without a connection check. With a null
        /// engine the fields are left set.
        /// </summary>
        private void RemoveExchangeSynchronizers(ISynchronizationEvents exchangeEngine)
        {
            if (exchangeEngine != null)
            {
                //CALL
                if (_exchangeCallSynchronizer != null)
                {
                    exchangeEngine.AllCallEventSynchCompleted -= _exchangeCallSynchronizer.SynchronizationCompleted;
                    exchangeEngine.MessageSyncEvent -= _exchangeCallSynchronizer.CallSync;
                    _exchangeCallSynchronizer.OnNeedSynchMessages -= exchangeEngine.PutCallToSynchronize;
                    _exchangeCallSynchronizer.Dispose();
                    _exchangeCallSynchronizer = null;
                }
                //SMS
                if (_exchangeSmsSynchronizer != null)
                {
                    exchangeEngine.SMSMessageSyncEvent -= _exchangeSmsSynchronizer.SMSMesageSyncEvent;
                    exchangeEngine.AllSmsSynchCompleted -= _exchangeSmsSynchronizer.SynchronizationCompleted;
                    _exchangeSmsSynchronizer.OnNeedSynchMessages -= exchangeEngine.PutSmsToSynchronize;
                    _exchangeSmsSynchronizer.Dispose();
                    _exchangeSmsSynchronizer = null;
                }
                //IM
                if (_exchangeImSynchronizer != null)
                {
                    exchangeEngine.ImMessageSyncEvent -= _exchangeImSynchronizer.ImMessageSync;
                    exchangeEngine.AllImEventSynchCompleted -= _exchangeImSynchronizer.SynchronizationCompleted;
                    _exchangeImSynchronizer.OnNeedSynchMessages -= exchangeEngine.PutImToSynchronize;
                    _exchangeImSynchronizer.Dispose();
                    _exchangeImSynchronizer = null;
                }

                if (_exchangeGChatSynchronizer != null)
                {
                    exchangeEngine.GroupChatMessageSyncEvent -= _exchangeGChatSynchronizer.GChatMessageSynchronized;
                    exchangeEngine.AllGChatEventSynchCompleted -= _exchangeGChatSynchronizer.SynchronizationCompleted;
                    _exchangeGChatSynchronizer.OnNeedSynchMessages -= exchangeEngine.PutGChatToSynchronize;
                    _exchangeGChatSynchronizer.Dispose();
                    _exchangeGChatSynchronizer = null;
                }
            }
        }

        /// <summary>
        /// Same teardown for the SalesForce call, IM and SMS synchronizers. With a null connector
        /// nothing is removed and the fields stay set.
        /// </summary>
        private void RemoveSalesForceSynchronizers(ISalesForceController sfConnector)
        {
            if (sfConnector != null)
            {
                if (_salesforceCallSynchronizer != null)
                {
                    sfConnector.OnCallSynchronizationCompleted -= _salesforceCallSynchronizer.SynchronizationCompleted;
                    sfConnector.OnCallSynchronized -= _salesforceCallSynchronizer.CallSynchronized;
                    _salesforceCallSynchronizer.OnNeedSynchMessages -= sfConnector.PutCallToSalesForce;
                    _salesforceCallSynchronizer.Dispose();
                    _salesforceCallSynchronizer = null;
                }
                if (_salesforceImSynchronizer != null)
                {
                    sfConnector.OnImSynchronizationCompleted -= _salesforceImSynchronizer.SynchronizationCompleted;
                    sfConnector.OnImSynchronized -= _salesforceImSynchronizer.ImMessageSync;
                    _salesforceImSynchronizer.OnNeedSynchMessages -= sfConnector.PutImToSalesForce;
                    _salesforceImSynchronizer.Dispose();
                    _salesforceImSynchronizer = null;
                }
                if (_salesforceSmsSynchronizer != null)
                {
                    sfConnector.OnSmsSynchronizationCompleted -= _salesforceSmsSynchronizer.SynchronizationCompleted;
                    sfConnector.OnSmsSynchronized -= _salesforceSmsSynchronizer.SMSMesageSyncEvent;
                    _salesforceSmsSynchronizer.OnNeedSynchMessages -= sfConnector.PutSmsToSalesForce;
                    _salesforceSmsSynchronizer.Dispose();
                    _salesforceSmsSynchronizer = null;
                }
            }
        }


    }
}
