/*
 * Drives the Skype buddy authorization flow from the contact details UI, using one Skype provider
 * taken from ProviderFactory when the class is first used. IsHaveAvaliableSkypeAccount first
 * requires a connected Skype account. AddingSkypeAccount then looks up the buddy and, depending on
 * its subscription state, shows either a modal send-authorization dialog or a modal contact search
 * window. The search window is kept in a static field so the view model's Close handler can set
 * its DialogResult and close it. Each path returns the buddy to authorize, or null when the user
 * cancels or no dialog applies.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using CommunicationProviders.Providers.Skype;
using GUI.SkypeAuth;
using GUI.WPF.SearchingSkypeContactForm.View;
using GUI.WPF.SearchingSkypeContactForm.ViewModel;
using GUI.WPF.SkypeAuth;
using ElleLia.Providers;
using GarviDex.Objects;
using LibPurpleObject;
using CommunicationProviders;
using ElleLia.Enums;
using ElleLia;
using Locale;
using SkypeSendAuth = GUI.WPF.SkypeAuth.SkypeSendAuth;


namespace GUI.WPF.ContactDetails
{
    public static class SkypeAuthorizeManager
    {
        #region Fields

        /// <summary>
        /// Skype provider
        /// </summary>
        private static readonly SkypeProvider _skype;

        #endregion

        #region Ctors

        static SkypeAuthorizeManager()
        {
            // Every public method checks _skype for null and returns false or null, so a missing
            // provider turns the whole flow off instead of throwing.
            _skype = ProviderFactory.Skype;
            _recentlyAddedAccount = string.Empty;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Run skype authorization procedure
        /// </summary>
        public static SkypeAuthorizeBuddy RunSkypeAuthorization(string skypeBuddyName)
        {
            bool isNeedToAuthorize = false;
            // The authorization flag is thrown away here; callers get only the buddy, which is
            // null when nothing was chosen.
            return AddingSkypeAccount(skypeBuddyName, out isNeedToAuthorize);
           
        }

        /// <summary>
        /// If you need to make request to buddy then return true
        /// </summary>
        public static bool IsNeedToAuthorize(string skypeBuddyName)
        {
            if(_skype == null)
                return false;
            var buddy = _skype.FindBuddy(skypeBuddyName);
            // A buddy that is not found counts as not needing authorization; any found buddy whose
            // subscription is short of SUB_BOTH, including SUB_NONE, does.
            if (buddy != null && buddy.Subscription != BuddySubscriptionType.SUB_BOTH)
                return true;
            return false;
        }

        /// <summary>
        /// Adding skype account to contact and send request to buddy if need 
        /// Show window for this operation
        /// </summary>
        public static SkypeAuthorizeBuddy AddingSkypeAccount(string skypeBuddyName, out bool isNeedToAuthorize)
        {
            isNeedToAuthorize = false;
            var result = string.Empty;
            if(_skype == null)
                return null;
            
            // result receives the account's display name and is passed to both dialogs; with no
            // connected account the method returns null without showing anything.
            if(IsHaveAvaliableSkypeAccount(out result))
            {
                var buddy = _skype.FindBuddy(skypeBuddyName);
                if (buddy != null && buddy.Subscription == BuddySubscriptionType.SUB_NONE)
                {
                    SkypeSendAuth skypeSendAuth = new SkypeSendAuth();
                    SkypeSendAuthModel model = new SkypeSendAuthModel(buddy, result);
                    skypeSendAuth.DataContext = model;
                    skypeSendAuth.ShowDialog();
                    // DialogResult is nullable; only an explicit true marks authorization as
                    // needed and returns the model's buddy.
                    if (skypeSendAuth.DialogResult != null && skypeSendAuth.DialogResult.Value)
                    {
                        isNeedToAuthorize = true;
                        return model.Result;
                    }
                    return null;
                }
                else if (buddy == null || buddy.Subscription == BuddySubscriptionType.Unknown)
                {
                    _formSearch = new SearchingSkypeContactForm.View.SearchingSkypeContactForm();
                    SearchingSkypeContactViewModel viewModel = new SearchingSkypeContactViewModel(_skype.Search, result, _formSearch.Search);
                    // The handler detaches itself when the view model closes and sets DialogResult
                    // to true, which is what lets the check below succeed.
                    viewModel.Close += SearchingSkypeContactCloseRequest;
                    _formSearch.DataContext = viewModel;
                    viewModel.SearchText = skypeBuddyName;
                    _formSearch.ShowDialog();
                    if (_formSearch.DialogResult != null)
                        if (_formSearch.DialogResult.Value)
                        {
                            isNeedToAuthorize = true;
                            return viewModel.AuthorizeBuddy;
                        }
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Handle viewmodel close event
        /// </summary>
        static void SearchingSkypeContactCloseRequest(object sender, EventArgs e)
        {
            var model = sender as SearchingSkypeContactViewModel;
            if (model != null)
                model.Close -= SearchingSkypeContactCloseRequest;
            if(_formSearch != null)
            {
                // Setting DialogResult on a window opened with ShowDialog ends its modal loop, so
                // ShowDialog in AddingSkypeAccount returns after this.
                _formSearch.DialogResult = true;
                _formSearch.Close();
            }
        }

        /// <summary>
        /// Skype search window, when need to search for skype contact
        /// </summary>
        private static SearchingSkypeContactForm.View.SearchingSkypeContactForm _formSearch;
        /// <summary>
        /// Account for seaching, using recently added account
        /// </summary>
        private static string _recentlyAddedAccount;

        public static bool IsHaveAvaliableSkypeAccount(out string displayName)
        {
            displayName = string.Empty;
            if (_skype == null)
                return false;
            var account = _skype.GetListAccounts.FirstOrDefault();
            if(account != null)
            {
                // Example: an account with an empty DisplayName and an AuthName of "user1" yields
                // "user1". The name is filled in even when the method later returns false.
                displayName = string.IsNullOrEmpty(account.DisplayName) ? account.AuthName : account.DisplayName;
            }

            // Only the first account is considered, and both the provider and that account must
            // report connected.
            if (_skype.Status == EnuProviderStatus.Connected && account != null && account.IsConnected)
            {
                return true;
            }
                

           
            return false;
        }

        #endregion
        
    }
}
