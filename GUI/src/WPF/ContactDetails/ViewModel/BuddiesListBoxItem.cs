/*
 * Holds one row of a contact's buddy list: an account string and an index into a list of picture
 * combo items, each of which carries a BuddyType. The SelectedType and Account setters mark the
 * row changed and raise OnBuddyTypeChanged or OnAccountChanged. The constructor records the
 * original name and type so that listeners can compare against them. Delete only raises OnDelete.
 * BuddyType and CurrentBuddy report XMPP as Chat, while FullBuddyType keeps the stored value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using GUI.WPF.ContactDetails.Args;
using GUI.WPF.ContactDetails.Commands;
using GUI.WPF.ContactDetails.Model;
using ElleLia.Enums;
using DataStore.Operations;
using GUI.WPF.ViewModel;

namespace GUI.WPF.ContactDetails.ViewModel
{
    /// <summary>
    /// ViewModel for BuddiesListBoxItem control
    /// </summary>
    public class BuddiesListBoxItem : ViewModelBase
    {
        #region Events

        /// <summary>
        /// Each event starts with an empty handler, so the raising code calls it directly without a
        /// null check.
        /// </summary>
        public event EventHandler OnDelete = (s,e) => { };
        public delegate void BuddyChangedHandler(object sender, BuddyTypeChangedArgs args);
        public event BuddyChangedHandler OnBuddyTypeChanged = (sender, b) => { };
        public event EventHandler OnAccountChanged = (sender, e) => { };

        #endregion

        #region Fields

        /// <summary>
        /// Items shown in the type combo box; SelectedType indexes into this list.
        /// </summary>
        List<ComboBoxItemWithPicture> _buddyTypeItems;

        string _account;

        int _selectedType;

        /// <summary>
        /// Set by either setter and never cleared within this class.
        /// </summary>
        bool _isChanged;

        /// <summary>
        /// Current buddys action
        /// </summary>
        BuddyAction _buddyActionType;

        BuddyType _buddyType;
       
        #endregion

        public BuddiesListBoxItem(string account, BuddyType buddyType, List<ComboBoxItemWithPicture> buddyTypeItems)
        {
            _account = account;
            _buddyType = buddyType;
            // Snapshot of the constructor values; later edits change only _account and _buddyType.
            _originalBuddyName = account;
            _originalBuddyType = buddyType;
            _buddyTypeItems = buddyTypeItems;
            // FindIndex returns -1 when no item carries the given type, so Math.Max falls back to
            // the first item, index 0. The stored _buddyType still keeps the passed value in that
            // case.
            _selectedType = Math.Max(0, buddyTypeItems.FindIndex(i => i.BuddyType == buddyType));
            DeleteFromListClick = new DeleteFromListCommand(this);
        }

        #region Properties

        /// <summary>
        /// Action with buddy
        /// </summary>
        internal BuddyAction CurrentBuddyActionType
        {
            get { return _buddyActionType; }
            set { _buddyActionType = value; }
        }

        public ICommand DeleteFromListClick { get; private set; }

        public bool IsChanged
        {
            get { return _isChanged; }
        }

        public int SelectedType
        {
            get { return _selectedType; }
            set
            {

                // An index outside the list throws here, before any field or event changes.
                _buddyType = _buddyTypeItems[value].BuddyType;
                // The old type is read from _selectedType before it is overwritten. For example,
                // moving from index 0 to 2 reports item 0's type as old and item 2's type as new,
                // together with the current account.
                OnBuddyTypeChanged(this, new BuddyTypeChangedArgs(_buddyTypeItems[_selectedType].BuddyType, _buddyTypeItems[value].BuddyType, _account));
                _selectedType = value;
                SetChanged();
            }
        }
        
        public string Account
        {
            get { return _account; }
            set
            {
                // The row is marked changed and the event is raised even when the new value equals
                // the old one.
                SetChanged();
                
                _account = value;
                OnAccountChanged(this, new EventArgs());
            }
        }

        string _originalBuddyName;
        public string OriginalBuddyName
        {
            get { return _originalBuddyName; }
            private set { _originalBuddyName = value; }
        }

        BuddyType _originalBuddyType;
        public BuddyType OriginalBuddyType
        {
            get { return _originalBuddyType; }
            private set { _originalBuddyType = value; }
        }

        /// <summary>
        /// Only stored here; nothing in this class reads it.
        /// </summary>
        bool _isLimitAlreadyReserved;
        public bool IsLimitAlreadyReserved
        {
            get { return _isLimitAlreadyReserved; }
            set { _isLimitAlreadyReserved = value; }
        }


        public System.Collections.Generic.List<ComboBoxItemWithPicture> BuddyTypesComboBox
        {
            get { return _buddyTypeItems; }
        }

        public BuddyType BuddyType
        {
            get
            {
                // XMPP and Chat are both reported as Chat; use FullBuddyType to get the stored
                // value.
                if (IsSelelectedXmppProtocol())
                    return BuddyType.Chat;
                return _buddyType;
            }
        }

        public BuddyType FullBuddyType
        {
            get { return _buddyType; }
        }

        /// <summary>
        /// Returns the same stored value as FullBuddyType, without the XMPP-to-Chat mapping.
        /// </summary>
        public BuddyType NotConvertedBuddyType
        {
            get { return _buddyType; }
        }

        internal InternalBuddy CurrentBuddy
        {
            get
            {
                // A new object is built on every read from the current account and the mapped
                // BuddyType, with both default flags false.
                return new InternalBuddy { BuddyName = _account,
                    BuddyType = BuddyType, IsDefaultIM = false, IsDefaultPhone = false };
            }
        }

        #endregion

        bool IsSelelectedXmppProtocol()
        {
            return FullBuddyType == BuddyType.XMPP || FullBuddyType == BuddyType.Chat;
        }

        public void Delete()
        {
            OnDelete(this, new EventArgs());
        }

        void SetChanged()
        {
            _isChanged = true;
        }

        /// <summary>
        /// _selectedType is kept as it is, so the same index now points into the new list. The
        /// notifications make bindings read SelectedType and Account again.
        /// </summary>
        public void SetBuddyTypeList(List<ComboBoxItemWithPicture> buddyTypeItems)
        {
            _buddyTypeItems = buddyTypeItems;

            OnPropertyChanged("SelectedType");
            OnPropertyChanged("Account"); 
        }
    }
}
