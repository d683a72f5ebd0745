/*
 * Lets the user say which contact a call or SMS in the history belongs to when its number resolves
 * to several contacts: the history row then points at the chosen contact and the synchronisation
 * runs. With one candidate or none there is nothing to choose and the caller synchronises itself.
 */
namespace GUI.WPF.ContactSelector
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using CommunicationProviders.Interfaces;
    using DataStore.Operations;
    using DataStore.Operations.NameResolving;
    using GUI.Enums;
    using Localization = Locale.Localization;

    internal class HistoryContactSelectorImpl : IHistoryContactSelector
    {
        public bool UpdateContactInHistory(IAbstractCall call, string phone, DateTime eventTime,
                                           IEnumerable<ResolvedContactInfo> candidates, long historyCallId,
                                           Action SynchronizeAction, HistoryItemType type)
        {
            var contacts = candidates == null ? new List<ResolvedContactInfo>() : candidates.ToList();
            if (contacts.Count < 2)
            {
                return false;
            }

            var list = new ListBox { Margin = new Thickness(5), MinHeight = 120 };
            foreach (var contact in contacts)
            {
                list.Items.Add(string.Format("{0} ({1})", contact.DisplayName, contact.CategoryName));
            }
            list.SelectedIndex = 0;

            var window = new Window
            {
                Title = string.Format("{0} {1:g}", phone, eventTime),
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
                WindowStartupLocation = WindowStartupLocation.CenterScreen
            };
            var ok = new Button { Content = Localization.GetString("ButtonOK"), IsDefault = true, MinWidth = 75, Margin = new Thickness(5) };
            ok.Click += (sender, e) => window.DialogResult = true;
            var panel = new StackPanel();
            panel.Children.Add(list);
            panel.Children.Add(ok);
            window.Content = panel;

            if (window.ShowDialog() == true && list.SelectedIndex >= 0)
            {
                ContactListMethods.Instance.HistoryMap.UpdateContactInHistoryItem(historyCallId, contacts[list.SelectedIndex].ContactID);
            }

            if (SynchronizeAction != null)
            {
                SynchronizeAction();
            }
            return true;
        }
    }
}
