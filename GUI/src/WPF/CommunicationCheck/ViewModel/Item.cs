/*
 * Represents one row of the check list. The account constructor copies fields from an
 * AccountCommunicationCheck and subscribes to the model's AccountCheckStateChanged, then re-reads
 * the account's first state on each change. The Twitter, Facebook, GPlus and Dropbox constructors
 * take a single snapshot of a manager's connection state. Each constructor sets Title, Icon, State
 * and Visibil, and FAIL makes the warning visible. OpenDetail opens a
 * CommunicationCheckErrorViewModel for the item passed as its argument.
 */
using CommunicationProviders.Providers.Facebook;
using GUI.WPF.Commands;
using GUI.WPF.CommunicationCheck.Model;
using GUI.WPF.CommunicationCheck.View;
using GUI.WPF.ViewModel;
using PelnoTro.SocialMedia.Dropbox;
using PelnoTro.SocialMedia.GPlus;
using PelnoTro.SocialMedia.Twitter;
using Locale;
using GarviDex.UI;
using System;
using System.Windows;
using System.Windows.Input;
using Localization = GUI.WPF.CommunicationCheck.CommunicationCheckLocalization;

namespace GUI.WPF.CommunicationCheck.ViewModel
{
    public class Item : ViewModelBase
    {
        private CommunicationCheckModel _comCheck;
        private AccountCommunicationCheck _account;
        /// <summary>
        /// Holds the last detail view model opened from this item.
        /// </summary>
        private CommunicationCheckErrorViewModel _errorViewModel;
        private string _title;
        private string _accountTypeText;
        private string _description;
        private string _icon;
        private Visibility _visibil;
        private CommunicationCheckState _state;
        private ICommand _openDetail;

        /// <summary>
        /// Only this constructor listens to the model. The handler ignores the event arguments, so
        /// any account change raised by the model refreshes every Item subscribed to it.
        /// </summary>
        public Item(AccountCommunicationCheck account, CommunicationCheckModel comCheck)
        {
            CreateCommandOpenDeteil();
            _account = account;
            _comCheck = comCheck;
            _comCheck.AccountCheckStateChanged += new CommunicationCheckModel.AccountStateChanged(EventHandlerComCheckAccountCheckStateChanged);

            FillFild();

            return;
        }

        /// <summary>
        /// Status follows twitterManager.Connected, and Description takes the manager's
        /// LastStateMessage once, here.
        /// </summary>
        public Item(TwitterManager twitterManager)
        {
            State = new CommunicationCheckState();
            if (twitterManager.Connected)
            {
                State.SetState(twitterManager.DisplayName, twitterManager.Username, CommunicationCheckStatus.OK);
            }
            else
            {
                State.SetState(twitterManager.DisplayName, twitterManager.Username, CommunicationCheckStatus.FAIL);
            }

            CreateCommandOpenDeteil();
            AccountTypeText = twitterManager.DisplayName;
            Description = twitterManager.LastStateMessage;
            Icon = GetIconAccountType(AccountType.Twitter);
            Title = Localization.AccountName;
            SetVisibil();
        }

        /// <summary>
        /// The connection flag chooses both values. Connected gives OK with Localization.OK;
        /// otherwise it gives FAIL with the localized "Disconnected" text.
        /// </summary>
        public Item(FacebookProvider facebookProvider)
        {
            FacebookAccount account = facebookProvider.GetFacebookAccount(string.Empty);
            State = new CommunicationCheckState();

            State.SetState(account.DisplayName, account.Username, account.Connected ? CommunicationCheckStatus.OK: CommunicationCheckStatus.FAIL);

            CreateCommandOpenDeteil();
            AccountTypeText = account.Username;
            Description = account.Connected ? Localization.OK : Locale.Localization.GetString("Disconnected");
            Icon = GetIconAccountType(AccountType.Facebook);
            Title = Localization.AccountName;
            SetVisibil();
        }

        /// <summary>
        /// Uses the user id as the state description and AccountType.GoogleTimeLine for the icon.
        /// </summary>
        public Item(GPlusManager gPlusManager)
        {
            State = new CommunicationCheckState();
            if (gPlusManager.Connected)
            {
                State.SetState(gPlusManager.DisplayName, gPlusManager.UserId, CommunicationCheckStatus.OK);
            }
            else
            {
                State.SetState(gPlusManager.DisplayName, gPlusManager.UserId, CommunicationCheckStatus.FAIL);
            }

            CreateCommandOpenDeteil();
            AccountTypeText = gPlusManager.DisplayName;
            Description = Localization.GPlusConnectionState;
            Icon = GetIconAccountType(AccountType.GoogleTimeLine);
            Title = Localization.AccountName;
            SetVisibil();
        }

        /// <summary>
        /// On failure, the manager's Error becomes the state description; on success that
        /// description is empty. Item.Description is the same localized text in both cases.
        /// </summary>
        public Item(DropboxManager dropboxManager)
        {
            State = new CommunicationCheckState();
            if (dropboxManager.Connected)
            {
                State.SetState(dropboxManager.DisplayName, string.Empty, CommunicationCheckStatus.OK);
            }
            else
            {
                State.SetState(dropboxManager.DisplayName, dropboxManager.Error, CommunicationCheckStatus.FAIL);
            }

            CreateCommandOpenDeteil();
            AccountTypeText = dropboxManager.DisplayName;
            Description = Localization.DropboxConnectionState;
            Icon = GetIconAccountType(AccountType.Dropbox);
            Title = Localization.AccountName;
            SetVisibil();
        }

        /// <summary>
        /// _account.State must hold at least one entry, and only index 0 is shown. State refers to
        /// that entry itself, while its description is copied into Description.
        /// </summary>
        private void FillFild()
        {
            AccountTypeText = _account.DisplayName;
            Description = _account.State[0].Description;
            State = _account.State[0];
            // SetTitle and GetIconAccountType both throw NotImplementedException for a type they
            // don't list. A new AccountType therefore needs a case in each before accounts of that
            // type can be shown.
            Icon = GetIconAccountType(_account.Type);
            SetTitle(_account.Type);
            SetVisibil();

            return;
        }

        private void EventHandlerComCheckAccountCheckStateChanged(object sender, CommunicationCheckArgs e)
        {
            Refresh();

            return;
        }

        public string Title
        {
            get { return _title; }
            private set { _title = value; }
        }

        public string AccountTypeText
        {
            get { return _accountTypeText; }
            private set { _accountTypeText = value; }
        }

        public string Description  
        {
            get { return _description; }
            private set { _description = value; }
        }

        public string Icon
        {
            get { return _icon; }
            private set { _icon = value; }
        }

        public Visibility Visibil
        {
            get { return _visibil; }
            private set { _visibil = value; }
        }

        /// <summary>
        /// The internal setter raises no notification; Refresh replaces the value and announces
        /// only Visibil and Description.
        /// </summary>
        public CommunicationCheckState State
        {
            get { return _state; }
            internal set { _state = value; }
        }

        /// <summary>
        /// Returns the item itself. OpenDetailExecute acts only when its argument is an Item.
        /// </summary>
        public Item Parameter
        {
            get { return (this); }
        }

        public string InfoIcon 
        {
            get { return (GUI.WPF.Resources.MyAssets.Items["ActionWarning"]); }
        }

        /// <summary>
        /// FAIL shows the warning. Every other status, CHECK included, uses Hidden, which keeps the
        /// element's layout space, unlike Collapsed.
        /// </summary>
        private void SetVisibil()
        {
            if (State.Status == CommunicationCheckStatus.FAIL)
            {
                Visibil = Visibility.Visible;

                return;
            }

            Visibil = Visibility.Hidden;

            return;
        }

        public ICommand OpenDetail
        {
            get { return _openDetail; }
            internal set { _openDetail = value; }
        }

        private void CreateCommandOpenDeteil()
        {
            OpenDetail = new RelayCommand(OpenDetailExecute);

            return;
        }

        /// <summary>
        /// Opens the detail for the argument item, which need not be this one; any argument that
        /// isn't an Item is ignored. The new view model replaces any earlier one in
        /// _errorViewModel.
        /// </summary>
        private void OpenDetailExecute(object obj)
        {
            Item item = obj as Item;
            if (item != null)
            {
                _errorViewModel = new CommunicationCheckErrorViewModel(item);
            }

            return;
        }

        /// <summary>
        /// Maps an account type to an asset key; Xmpp, Novell, GoogleTalk and Vkontakte share the
        /// XMPP icon. Example: AccountType.Dropbox yields the Dropbox_logo_blue_square asset.
        /// </summary>
        private string GetIconAccountType(AccountType accType)
        {
            switch (accType)
            {
                case AccountType.Skype:
                    return (GUI.WPF.Resources.MyAssets.Items["Skype_xfer"]);

                case AccountType.Xmpp:
                case AccountType.Novell:
                case AccountType.GoogleTalk:
                case AccountType.Vkontakte:
                    return (GUI.WPF.Resources.MyAssets.Items["XMPP"]);

                case AccountType.LinkedIn:
                    return (GUI.WPF.Resources.MyAssets.Items["LinkedIn"]);

                case AccountType.Facebook:
                    return (GUI.WPF.Resources.MyAssets.Items["FavoritesSindicationTagFacebook"]);

                case AccountType.GroupWise:
                    return (GUI.WPF.Resources.MyAssets.Items["ItemPersonalInfoMail"]);

                case AccountType.MsExchange:
                    return (GUI.WPF.Resources.MyAssets.Items["ExchangeEmail"]);

                case AccountType.AIM:
                    return (GUI.WPF.Resources.MyAssets.Items["AIM"]);

                case AccountType.Lync:
                    return (GUI.WPF.Resources.MyAssets.Items["LiveIDBase"]);

                case AccountType.SalesForce:
                    return (GUI.WPF.Resources.MyAssets.Items["salesforce_64"]);

                case AccountType.GwTalk:
                    return (GUI.WPF.Resources.MyAssets.Items["IconGW"]);

                case AccountType.ICQ:
                    return (GUI.WPF.Resources.MyAssets.Items["ICQ"]);

                case AccountType.Twitter:
                    return (GUI.WPF.Resources.MyAssets.Items["ConnectControl_Fav_Twitter"]);

                case AccountType.Sip:
                    return (GUI.WPF.Resources.MyAssets.Items["SIP"]);

                case AccountType.GoogleTimeLine:
                    return (GUI.WPF.Resources.MyAssets.Items["ConnectControl_Fav_GooglePlus"]);

                case AccountType.Dropbox:
                    return (GUI.WPF.Resources.MyAssets.Items["Dropbox_logo_blue_square"]);

                // An unlisted type throws, with the type name formatted into the localized
                // message.
                default:
                    throw new NotImplementedException(string.Format(GUI.WPF.Resources.StringRes.Exceptions.NotImplementedException, accType.ToString()));
            }
        }

        /// <summary>
        /// Most types get AccountName. GwTalk and the XMPP group get GroupwiseIdentifier, and
        /// SalesForce, Skype, GroupWise and MsExchange have their own labels. GoogleTimeLine has an
        /// icon but no case here, so it is shown only through the GPlusManager constructor, which
        /// sets Title itself.
        /// </summary>
        private void SetTitle(AccountType accType)
        {
            switch (accType)
            {

                case AccountType.Facebook:
                    Title = Localization.AccountName;

                    return;

                case AccountType.GwTalk:
                case AccountType.Xmpp:
                case AccountType.Novell:
                case AccountType.GoogleTalk:
                case AccountType.Vkontakte:
                    Title = Localization.GroupwiseIdentifier;

                    return;

                case AccountType.SalesForce:
                    Title = Localization.IdentifierSalesforce;

                    return;

                case AccountType.ICQ:
                    Title = Localization.AccountName;

                    return;

                case AccountType.Lync:
                    Title = Localization.AccountName;

                    return;

                case AccountType.Skype:
                    Title = Localization.IdentifierSkype;

                    return;

                case AccountType.GroupWise:
                    Title = Localization.EmailGateway;

                    return;

                case AccountType.MsExchange:
                    Title = Localization.ExchangeEmailGateway;

                    return;

                case AccountType.AIM:
                    Title = Localization.AccountName;

                    return;

                case AccountType.Twitter:
                case AccountType.LinkedIn:
                    Title = Localization.AccountName;

                    return;

                case AccountType.Sip:
                    Title = Localization.AccountName;

                    return;

                case AccountType.Dropbox:
                    Title = (Localization.AccountName);

                    return;

                default:
                    throw new NotImplementedException(string.Format(GUI.WPF.Resources.StringRes.Exceptions.NotImplementedException, accType.ToString()));
            }
        }

        /// <summary>
        /// Re-reads the account's first state after a model change. _account is set only by the
        /// account constructor, the only one that subscribes.
        /// </summary>
        private void Refresh()
        {
            Description = _account.State[0].Description;
            State = _account.State[0];
            SetVisibil();
            RefreshProperty();

            return;
        }

        /// <summary>
        /// Only these two properties are announced; Title, Icon and AccountTypeText keep the values
        /// set at construction.
        /// </summary>
        private void RefreshProperty()
        {
            OnPropertyChanged("Visibil");
            OnPropertyChanged("Description");

            return;
        }
    }
}
