using GUI.WPF.Utilities;
using GUI.WPF.ViewModel;
using ElleLia.Abstract;
using ElleLia.Enums;
using NLog;
using ElleLia.Common;
using GarviDex.Common;
using GUI.Accounts.StatusFactories;

namespace GUI.Accounts.Commanders
{
    public class KomnicatorStatusCommands : BaseAccountCommandFactory
    {
        #region Contructors

        public KomnicatorStatusCommands()
            : base(new SkyTalkCommand())
        {
        }
        #endregion
    }
}
