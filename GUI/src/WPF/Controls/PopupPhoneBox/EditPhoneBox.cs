using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using GUI.WPF.ViewModel;

namespace GUI.WPF.Controls.PopupPhoneBox
{
    public delegate void PhoneBoxEventHandler(object sender, PhoneBox phoneBox);

    /// <summary>Asks for a phone of the recipients list to be edited.</summary>
    public class EditPhoneBoxArgs : EventArgs
    {
        public EditPhoneBoxArgs(PhoneBox editPhoneBox)
        {
            EditPhoneBox = editPhoneBox;
        }

        public PhoneBox EditPhoneBox { get; private set; }
    }

    /// <summary>A phone taken out of the list for editing, with the place it came from.</summary>
    public class EditPhoneBox
    {
        public EditPhoneBox(PhoneBox phoneBox, int index)
        {
            PhoneBox = phoneBox;
            Index = index;
        }

        public PhoneBox PhoneBox { get; private set; }

        public int Index { get; private set; }
    }

    /// <summary>The edit command of a phone in the list: the list that holds the phone handles the request.</summary>
    public class EditPhoneBoxCommand : ICommand
    {
        private readonly PhoneBox _phoneBox;

        public EditPhoneBoxCommand(PhoneBox phoneBox)
        {
            _phoneBox = phoneBox;
        }

        public event System.EventHandler CanExecuteChanged = delegate { };

        public event EventHandler<EditPhoneBoxArgs> EditRequest = delegate { };

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            EditRequest(this, new EditPhoneBoxArgs(_phoneBox));
        }
    }

    /// <summary>The chosen recipients' phones; it reports additions, removals, clearing and edit requests.</summary>
    public class PhoneBoxCollection : ObservableCollection<PhoneBox>
    {
        public event PhoneBoxEventHandler OnAdded = delegate { };
        public event PhoneBoxEventHandler OnRemoved = delegate { };
        public event System.EventHandler OnClear = delegate { };
        public event EventHandler<EditPhoneBoxArgs> EditPhoneBox = delegate { };

        public int GetIndexByPhoneNumber(string phone)
        {
            PhoneBox box = this.FirstOrDefault(p => p.Phone == phone);
            return box == null ? -1 : IndexOf(box);
        }

        protected override void InsertItem(int index, PhoneBox item)
        {
            base.InsertItem(index, item);
            item.EditCommand.EditRequest += ItemEditRequest;
            OnAdded(this, item);
        }

        protected override void RemoveItem(int index)
        {
            PhoneBox item = this[index];
            base.RemoveItem(index);
            item.EditCommand.EditRequest -= ItemEditRequest;
            OnRemoved(this, item);
        }

        protected override void ClearItems()
        {
            foreach (PhoneBox item in this)
            {
                item.EditCommand.EditRequest -= ItemEditRequest;
            }
            base.ClearItems();
            OnClear(this, EventArgs.Empty);
        }

        private void ItemEditRequest(object sender, EditPhoneBoxArgs e)
        {
            EditPhoneBox(this, e);
        }
    }

    /// <summary>The state the phone box's popups bind to.</summary>
    public class PhonesPopupHandler : ViewModelBase
    {
        private bool _isShowPopup;
        private bool _isFindPopupOpen;
        private string _phonesText = string.Empty;
        private int _selectedIndex = -1;
        private int _selectedIndexFoundPhones = -1;
        private string _recipientWaterMark = string.Empty;

        public PhonesPopupHandler()
        {
            PupupCollection = new PhoneBoxCollection();
            FoundPhones = new ObservableCollection<ContactView>();
        }

        public PhoneBoxCollection PupupCollection { get; private set; }

        public ObservableCollection<ContactView> FoundPhones { get; private set; }

        /// <summary>The chosen phones as one text.</summary>
        public string WaterMark
        {
            get { return string.Join("; ", PupupCollection.Select(p => p.Phone)); }
        }

        public bool IsShowPopup
        {
            get { return _isShowPopup; }
            set { _isShowPopup = value; OnPropertyChanged("IsShowPopup"); }
        }

        public bool IsFindPopupOpen
        {
            get { return _isFindPopupOpen; }
            set { _isFindPopupOpen = value; OnPropertyChanged("IsFindPopupOpen"); }
        }

        public string PhonesText
        {
            get { return _phonesText; }
            set { _phonesText = value ?? string.Empty; OnPropertyChanged("PhonesText"); }
        }

        public int SelectedIndex
        {
            get { return _selectedIndex; }
            set { _selectedIndex = value; OnPropertyChanged("SelectedIndex"); }
        }

        public int SelectedIndexFoundPhones
        {
            get { return _selectedIndexFoundPhones; }
            set { _selectedIndexFoundPhones = value; OnPropertyChanged("SelectedIndexFoundPhones"); }
        }

        public string RecipientWaterMark
        {
            get { return _recipientWaterMark; }
            set { _recipientWaterMark = value; OnPropertyChanged("RecipientWaterMark"); }
        }

        public void EraseCollection()
        {
            PupupCollection.Clear();
            FoundPhones.Clear();
            PhonesText = string.Empty;
            IsShowPopup = false;
            IsFindPopupOpen = false;
        }
    }

    /// <summary>The phone entry text box: a watermark shows while it holds no text.</summary>
    public class WaterMarkTextBox : TextBox
    {
        private bool _waterMarkShown;

        public string WaterMark { get; set; }

        public bool HasText { get; set; }

        /// <summary>The text typed by the user, without the watermark.</summary>
        public string OriginalText
        {
            get { return _waterMarkShown ? string.Empty : Text; }
        }

        public void ShowWaterMark()
        {
            if (!HasText && string.IsNullOrEmpty(Text) && !string.IsNullOrEmpty(WaterMark))
            {
                _waterMarkShown = true;
                Text = WaterMark;
            }
        }

        public void HideWaterMark()
        {
            if (_waterMarkShown)
            {
                _waterMarkShown = false;
                Text = string.Empty;
            }
        }

        public void ClearText()
        {
            if (!_waterMarkShown)
            {
                Text = string.Empty;
            }
        }

        public void ClearTextWithoutConditions()
        {
            _waterMarkShown = false;
            Text = string.Empty;
        }
    }
}
