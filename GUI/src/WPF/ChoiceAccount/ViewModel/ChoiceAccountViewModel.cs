/*
 * Backs the ChoiceAccount window, whose combo box lists either the connected LibPurple accounts or
 * plain label strings. The items live in the control itself: ChooseItems returns
 * window.CbChooseAccount.Items, so the window has to be set before any list operation. Both
 * constructors store the window, create the OK command and make this object the window's
 * DataContext. The account constructor then fills the list and selects the first entry, while the
 * window-only constructor leaves filling to Init. After the window closes, callers read IsOk,
 * SelectedIndex or SelectedAccount to get the user's choice.
 */
namespace GUI.WPF.ChoiceAccount.ViewModel
{
    #region system

    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    using CommunicationProviders.Providers.LibPurple;

    using GUI.WPF.Commands;
    using GUI.WPF.ViewModel;

    using NLog;

    using View;
    using Localization = GUI.WPF.ChoiceAccount.Localization;

    #endregion

    /// <summary>
    /// Вью модель окна выбора альтернативного жб или выбора отправителя сообщения
    /// </summary>
    internal class ChoiceAccountViewModel : ViewModelBase
    {
        #region Static data

        /// <summary>
        /// Logger
        /// </summary>
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        #endregion

        #region Field data

        /// <summary>
        /// Выбраный элемент в комбобоксе
        /// </summary>
        private int selectedIndex;

        /// <summary>
        /// Заголовок окна
        /// </summary>
        private string title;

        /// <summary>
        /// Выбранный альтернативный жабер
        /// </summary>
        private ItemCollection chooseAccounts;

        /// <summary>
        /// окно
        /// </summary>
        private ChoiceAccount window;

        /// <summary>
        /// Команда нажатия на кнопку Ок
        /// </summary>
        private ICommand okCommand;

        private int selectValue;

        /// <summary>
        /// Shared backing field of ShowMore and ShowMoreThanOne; its default is Visibility.Visible,
        /// the enum's zero value, so ShowMore starts as true.
        /// </summary>
        private Visibility forAllContacts;

        #endregion

        #region Constructors

        /// <summary>
        /// Конструктор
        /// </summary>
        public ChoiceAccountViewModel(ChoiceAccount window)
        {
            // Leaves the list empty; Init fills it with strings later.
            this.Initialization(window);
        }

        public ChoiceAccountViewModel(IEnumerable<LibPurpleAccount> accountList, ChoiceAccount window)
        {
            this.Initialization(window);
            // Must follow Initialization, because SetAccounts reaches the combo box through the
            // stored window.
            this.SetAccounts(accountList);
        }

        #endregion

        /// <summary>
        /// Stays false unless OK is clicked, so closing the window any other way reads as a cancel.
        /// </summary>
        public bool IsOk { get; private set; }

        /// <summary>
        /// Only Visible counts as true, so Collapsed also reads as false. The setter maps false to
        /// Hidden and raises no change notification.
        /// </summary>
        public bool ShowMore
        {
            get
            {
                return forAllContacts == Visibility.Visible;
            }
            set
            {
                if (value)
                {
                    forAllContacts = Visibility.Visible;
                }
                else
                {
                    forAllContacts = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Свойство возвращает выбранный индекс в комбоксе
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return this.selectedIndex;
            }

            set
            {
                this.selectedIndex = value;

                // The notification lets the bound combo box follow index changes made in code.
                OnPropertyChanged("SelectedIndex");
            }
        }

        /// <summary>
        /// Throughout the window header
        /// </summary>
        public static string WindowTitle
        {
            get
            {
                return Locale.Localization.GetString("ChoiceResourcesWindowTitle");
            }
        }

        /// <summary>
        /// Throughout the window header
        /// </summary>
        public string Title
        {
            get
            {
                // A null or empty title falls back to the localized WindowTitle, so setting ""
                // restores the default.
                if (!string.IsNullOrEmpty(title))
                    return this.title;

                return WindowTitle;
            }

            set
            {
                this.title = value;
                OnPropertyChanged("Title");
            }
        }

        /// <summary>
        /// Свойство для вывода имени жабера строкой на главном экране
        /// </summary>
        public string BudddyName { get; set; }

        /// <summary>
        /// Items added here appear directly in the control; there is no separate collection in the
        /// view model.
        /// </summary>
        public ItemCollection ChooseItems
        {
            get
            {
                return window.CbChooseAccount.Items;
            }
        }

        /// <summary>
        /// Пользователь, которого выбрали
        /// Из списка
        /// </summary>
        public AccountInfo SelectedItem { get; set; }

        /// <summary>
        /// Команда нажатия на кнопку Ок
        /// </summary>
        public ICommand OkCommand
        {
            get
            {
                return this.okCommand;
            }
            set 
            {
                okCommand = value; 
            }
        }

        /// <summary>
        /// BudddyName becomes the two localized parts joined around the buddy by single spaces.
        /// Items are added after any existing ones, since Init does not clear the list.
        /// </summary>
        public void Init(IEnumerable<string> listLable, int selected, string buddy)
        {
            BudddyName = string.Format("{0} {1} {2}", Localization.ChoiceResourcesLb1Text, buddy,
                                       Localization.ChoiceResourcesLb2Text);

            foreach (string item in listLable)
            {
                this.ChooseItems.Add(item);
            }

            // Negative values are clamped, so selected = -1 gives index 0; a value past the end is
            // passed through unchanged.
            this.SelectedIndex = selected < 0 ? 0 : selected;
        }

        /// <summary>
        /// Null while nothing is selected; otherwise the account wrapped by the selected
        /// AccountInfo.
        /// </summary>
        public LibPurpleAccount SelectedAccount
        {
            get
            {
                AccountInfo currentAccount = SelectedItem;

                if (currentAccount == null)
                {
                    return null;
                }

                return currentAccount.Account;
            }
        }

        /// <summary>
        /// Инициализация команд и переменных.
        /// В конструктор вынесена для того,чтобы избежать дублирования кода
        /// В классах с различными конструкторами.
        /// </summary>
        private void Initialization(ChoiceAccount window)
        {
            // The window is stored before the DataContext is set, since ChooseItems and ClickOk
            // both depend on it.
            this.window = window;
            this.okCommand = new RelayCommand(this.ClickOk);

            this.window.DataContext = this;
        }

        /// <summary>
        /// The click ok.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        private void ClickOk(object obj)
        {
            this.window.Close();
            IsOk = true;
        }

        /// <summary>
        /// Установка аккаунтов
        /// </summary>
        /// <param name="accountList">
        /// </param>
        private void SetAccounts(IEnumerable<LibPurpleAccount> accountList)
        {
            // Clearing first means a repeated call replaces the list instead of duplicating
            // entries.
            this.ClearAccountList();

            foreach (LibPurpleAccount account in accountList)
            {
                // Disconnected accounts are skipped: three accounts with one offline give two
                // items.
                if (account.IsConnected)
                {
                    var accountItem = new AccountInfo(account);
                    this.ChooseItems.Add(accountItem);
                }
            }

            // With an empty list, SelectedIndex keeps its previous value.
            this.SelectFirstAccount();
        }

        /// <summary>
        /// Очистка аккаунтов
        /// </summary>
        private void ClearAccountList()
        {
            this.ChooseItems.Clear();
        }

        /// <summary>
        /// Cамый первый аккаунт
        /// </summary>
        private void SelectFirstAccount()
        {
            if (this.ChooseItems.Count > 0)
            {
                this.SelectedIndex = 0;
            }
        }

        public int SelectValue
        {
            get
            {
                return this.selectValue;
            }

            set
            {
                this.selectValue = value;
                OnPropertyChanged("SelectValue");
            }
        }

        /// <summary>
        /// A Visibility view of the same field as ShowMore; setting it to Collapsed makes ShowMore
        /// report false.
        /// </summary>
        public Visibility ShowMoreThanOne
        {
            get
            {
                return forAllContacts;
            }
            set
            {
                forAllContacts = value;
            }
        }

        /// <summary>
        /// Информация об аккаунте
        /// </summary>
        public class AccountInfo
        {
            /// <summary>
            /// Wraps an account so the combo box can show it through ToString and give back the
            /// original object later.
            /// </summary>
            public LibPurpleAccount Account { get; private set; }

            public AccountInfo(LibPurpleAccount account)
            {
                this.Account = account;
            }

            public override string ToString()
            {
                // The display text is the full XMPP id, built from the account's auth name and
                // domain.
                return this.Account.GetFullXMPPId(Account.AuthName, Account.Domain);
            }
        }
    }
}
