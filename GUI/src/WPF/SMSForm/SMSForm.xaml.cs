namespace GUI.WPF.SMSForm
{
    using System;
    using System.ComponentModel;

    using GUI.Forms.SMSForm;
    using GUI.Infrastructure;
    using GUI.SMS;
    using GUI.WPF.Controls.PopupPhoneBox;

    using Locale;

    using System.Windows;
    using System.Windows.Controls;

    using GUI.WPF.StaticTools;

    using NLog;

    using ElleLia.Enums;
    using ElleLia.EventBroker;
    using ElleLia.EventBroker.Arguments;

    /// <summary>
    ///     SMSForm Form
    /// </summary>
    public partial class SMSForm
    {
        #region Fields

        /// <summary>
        ///     The _old jurnalcheckedl.
        /// </summary>
        private bool _oldAutoJurnalCheckedl;

        /// <summary>
        ///     Whether auto journal is currently forced on for several recipients.
        /// </summary>
        private bool _autoJurnalForced;

        /// <summary>
        ///     current sms message
        /// </summary>
        private SmsMessage _smsMessage;

        private readonly global::DataStore.Operations.ContactListMethods globalStorage;

        #endregion

        // ReSharper disable FieldCanBeMadeReadOnly.Local
        // ReSharper disable InconsistentNaming
        /// <summary>
        ///     Logger class.
        /// </summary>
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        // ReSharper restore InconsistentNaming
        // ReSharper restore FieldCanBeMadeReadOnly.Local

        #region Methods

        /// <summary>
        ///     Updates the texts after the language changed.
        /// </summary>
        private void LanguageChanged(object sender, EventArgs e)
        {
            _smsMessage.UpdateText();
        }

        /// <summary>
        /// The sms provider changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void SMSProviderChanged(object sender, SMSAchangedArgs e)
        {
            this._smsMessage.UpdateSMSServerPanel();
        }

        /// <summary>
        /// The sms form_ closing.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void SMSForm_Closing(object sender, CancelEventArgs e)
        {
            Closing -= this.SMSForm_Closing;
            EventBroker<SMSAchangedArgs>.Events -= this.SMSProviderChanged;
            Locale.Localization.LanguageChanged -= this.LanguageChanged;
        }

        public void AddContact(string contactName, string phoneNumber, long id)
        {
            if (!string.IsNullOrEmpty(phoneNumber))
            {  
                UIPhoneNumbersTextBox.AddPhoneBox(new PhoneBox(contactName, phoneNumber, id));
                this.IsSendEnabled();
                this.UISMSText.Focus();
            }
        }

        private void UIPhonesButton_Click(object sender, RoutedEventArgs e)
        {
            GUI.WPF.PhoneSelector.PhoneSelectorView phoneSelectorView = new PhoneSelector.PhoneSelectorView();
            phoneSelectorView.OnPhonesSelected += this.OnPhonesSelected;
            phoneSelectorView.ShowDialog();
            phoneSelectorView.OnPhonesSelected -= this.OnPhonesSelected;

        }

        private void OnPhonesSelected(object sender, GUI.Forms.PhoneSelector.PhoneWindowEventArgs e)
        {
            if (e.SelectedPhones.Count > 0)
            {
                foreach (PhoneBox phonebox in e.SelectedPhones)
                {
                    UIPhoneNumbersTextBox.PhoneBoxItems.Add(phonebox);
                    IsSendEnabled();
                } 
                UIPhoneNumbersTextBox.Focus();
                UISMSText.Focus();
            }
        }

        /// <summary>
        ///     Sends the message.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        private void UISendButton_Click(object sender, RoutedEventArgs e)
        {
            if (GwtalkProfile.Instance.Profile.GWTalkAcc == null || (string.IsNullOrEmpty(GwtalkProfile.Instance.Profile.GWTalkAcc.UserID) && !GwtalkProfile.Instance.Profile.App.SendSMSWithSKySMSServer))
            {
                StandartMessageBox.ShowPleaseRegisterMessage();
                return;
            }
            SendSmsResult result = null;
            SmsEngine egn = new SmsEngine();
            egn.WrongCharsInPhoneNumber += this.WrongCharsInPhoneNumber;

            this.Cursor = System.Windows.Input.Cursors.Wait;
            UIMainGrid.IsEnabled = false;
            try
            {
                if (UIPhoneNumbersTextBox.PhoneBoxItems.Count == 0 && UIPhoneNumbersTextBox.Text.Length > 0)
                {
                    UIPhoneNumbersTextBox.PhoneBoxItems.Add(new PhoneBox(UIPhoneNumbersTextBox.Text.Trim()));
                }

                this._smsMessage.Recipients = this.UIPhoneNumbersTextBox.PhoneBoxItems;
                this._smsMessage.Time = DateTime.UtcNow;

                if (!this.IsSendEnabled())
                {
                    return;
                }

                this._smsMessage.SmsType = GwtalkProfile.Instance.Profile.App.SendSMSWithSKySMSServer ? SmsTypes.SkySms : SmsTypes.KomnicatorSMS;
                result = egn.SendSMS(this._smsMessage);
                egn.WrongCharsInPhoneNumber -= this.WrongCharsInPhoneNumber;
            }
            finally
            {
                UIMainGrid.IsEnabled = true;
                this.Cursor = System.Windows.Input.Cursors.Arrow;
                if (result != null)
                {
                    if (result.Result)
                    {
                        foreach (PhoneBox contactItem in _smsMessage.Recipients)
                        {
                            GUI.History.HistoryManager.AddSmsToHistory(contactItem, _smsMessage.Time, _smsMessage.Text);
                        }

                        MessageBox.Show(Locale.Localization.GetString("MessageWasSendSuccessfully"), string.Empty, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        this.Close();
                    }
                    else if (result.Error != string.Empty)
                    {
                        if (result.Error == Locale.Localization.ContactProviderErrorReadOnlyMsg)
                        {
                            MessageBox.Show(
                                            Locale.Localization.GetString(
                                                                          "ContactProviderErrorSynchronize"),
                                            string.Empty,
                                            MessageBoxButton.OK,
                                            MessageBoxImage.Asterisk);
                            
                        }
                        else
                        {
                            MessageBox.Show(result.Error, string.Empty, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                    }
                }
                else
                {
                    MessageBox.Show(Locale.Localization.GetString("MessageWasSendError"), string.Empty, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }

            }
        }

        /// <summary>
        ///     asks sending message with wrong characters, if required
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        private void WrongCharsInPhoneNumber(object sender, SmsEngineArgs e)
        {
            Action action = () =>
                {
                    e.AllowSendSms = MessageBox.Show(this, e.Caption, string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
                };
            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(action);
            } else
            {
                action();
            }
        }

        /// <summary>
        ///     Force control to update
        /// </summary>
        private bool IsSendEnabled()
        {
            bool b = UISMSText.Text.Length > 0
                     && (UIPhoneNumbersTextBox.PhoneBoxItems.Count > 0
                         || UIPhoneNumbersTextBox.Text.Length > 0);

            this.UISendButton.IsEnabled = b;
            return b;
        }

        /// <summary>
        /// The ui phone numbers text box_ escape popup phone box.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void UIPhoneNumbersTextBox_EscapePopupPhoneBox(object sender, EventArgs e)
        {
            UISMSText.Focus();
        }

        /// <summary>
        ///     The u i sms text_ got focus.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        private void UISMSText_GotFocus(object sender, RoutedEventArgs e)
        {
            this.UIPhoneNumbersTextBox.HideAll();
        }

        /// <summary>
        ///     The add old phone.
        /// </summary>
        private void AddOldPhone()
        {
            if (!string.IsNullOrEmpty(this.UIPhoneNumbersTextBox.Text.Trim()))
            {
                this.UIPhoneNumbersTextBox.PhoneBoxItems.Add(new PhoneBox(this.UIPhoneNumbersTextBox.Text));
            }
        }

        /// <summary>
        ///     _UIPhoneNumbersTextBox_PhoneBoxChanged
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        private void UIPhoneNumbersTextBox_PhoneBoxChanged(object sender, EventArgs e)
        {
            this.IsSendEnabled();
            this.AutoSetAutoJournal();
        }

        /// <summary>
        ///     The auto set auto journal.
        /// </summary>
        private void AutoSetAutoJournal()
        {
            if (!GwtalkProfile.Instance.Profile.App.SendSMSWithSKySMSServer)
            {
                return;
            }

            if (this.UIPhoneNumbersTextBox.PhoneBoxItems.Count > 1)
            {
                if (!this._autoJurnalForced)
                {
                    this._oldAutoJurnalCheckedl = this._smsMessage.AutoJurnalChecked;
                    this._autoJurnalForced = true;
                }

                this._smsMessage.AutoJurnalChecked = true;
                this._smsMessage.AutoJurnalEnable = false;
            }
            else
            {
                if (this._autoJurnalForced)
                {
                    this._smsMessage.AutoJurnalChecked = this._oldAutoJurnalCheckedl;
                    this._autoJurnalForced = false;
                }

                this._smsMessage.AutoJurnalEnable = true;
            }
        }

        /// <summary>
        ///     The ui phone numbers text box_ text box changed.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        private void UIPhoneNumbersTextBox_TextBoxChanged(object sender, EventArgs e)
        {
            this.IsSendEnabled();
        }

        /// <summary>
        ///     The ui sms text_ text changed.
        /// </summary>
        /// <param name="sender">
        ///     The sender.
        /// </param>
        /// <param name="e">
        ///     The e.
        /// </param>
        private void UISMSText_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.IsSendEnabled();
        }

        private void Window_GotFocus(object sender, RoutedEventArgs e)
        {
            if(e.Source != this.UIPhoneNumbersTextBox)
            {
                this.AddOldPhone();
            }
        }

        private void UIPhoneNumbersTextBoxCleared(object sender, EventArgs e)
        {
            this.IsSendEnabled();
        }
        #endregion
    }
}
