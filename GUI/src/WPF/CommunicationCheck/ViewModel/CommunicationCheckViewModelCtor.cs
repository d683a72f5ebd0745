using System;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using CommunicationProviders;
using GWConnect2;
using PelnoTro.SocialMedia.Dropbox;
using PelnoTro.SocialMedia.Twitter;
using SalesForceAPI;
using GarviDex;

namespace GUI.WPF.CommunicationCheck.ViewModel
{
    public delegate void CloseEventHandler();

    public partial class CommunicationCheckViewModel
    {
        private static readonly TimeSpan RRefreshStateInterval = TimeSpan.FromMilliseconds(500);

        public CommunicationCheckViewModel(TorbeLioManager profiler, ISalesForceController sfController, IGWEngine gwEngine)
        {
            _items = new ObservableCollection<Item>();
            _timer = new DispatcherTimer { Interval = RRefreshStateInterval };
            _timer.Tick += EventHandlerTimerTick;
            _facebookManager = ProviderFactory.FacebookProvider;
            _twitterManager = TwitterManager.Instance;
            _dropboxManager = DropboxManager.Instance;
            CreateRefreshCommand();
            CreateCloseCommand();
            SetProfiler(profiler, sfController, gwEngine);
        }
    }
}
