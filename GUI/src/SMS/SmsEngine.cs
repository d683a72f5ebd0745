/*
 * Sends one SMS message over one of two channels and returns the outcome as a result object.
 * SendSMS starts a worker thread and then blocks, pumping WinForms messages every 50 ms until the
 * thread stops. The worker writes its outcome to the shared _sendSmsResult field, which SendSMS
 * returns. The worker rewrites each recipient's phone in place, checks that it holds only digits,
 * and asks WrongCharsInPhoneNumber subscribers whether to go on. It then routes by message type
 * either to a web service call or to an email sent through the gateway connection. Starting a send
 * aborts any earlier send thread, so only one runs at a time.
 */
using GUI.WPF.Controls.PopupPhoneBox;
using NLog;
using GWConnect2.SMS;
using ElleLia.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace GUI.SMS
{
    public class SmsEngine
    {
        #region Fields

        /// <summary>
        /// Caps how many invalid numbers are listed. The sixth invalid number adds a marker line
        /// instead and ends the scan.
        /// </summary>
        const int maxCountOfWrongNumbers = 5;

        private Thread _sendThread;
        private Forms.SMSForm.SendSmsResult _sendSmsResult;
        private static readonly NLog.Logger RLogger;
        /// <summary>
        /// Passing an empty array to Trim makes it remove leading and trailing white space.
        /// </summary>
        private readonly char[] _trimPhoneSymbols;

        #endregion

        #region Events

        /// <summary>
        /// Handlers decide by setting AllowSendSms on the args. With no subscriber, a message with
        /// invalid numbers is not sent.
        /// </summary>
        public event EventHandler<SmsEngineArgs> WrongCharsInPhoneNumber;
        #endregion Events

        #region Constructors

        static SmsEngine()
        {
            RLogger = LogManager.GetCurrentClassLogger();
        }

        public SmsEngine()
        {
            _trimPhoneSymbols = new char[0];
        }

        #endregion

        public Forms.SMSForm.SendSmsResult SendSMS(GUI.WPF.SMSForm.SmsMessage message)
        {
            StopSending();

            // Reset so an earlier result is never returned. If the message type matches neither
            // switch case, the field stays null and SendSMS returns null.
            _sendSmsResult = null;

            _sendThread = new Thread(DoSendingThread);
            // As a foreground thread, the worker keeps the process alive until it finishes.
            _sendThread.IsBackground = false;
            _sendThread.Start(message);

            // The loop ends only when the worker stops or is aborted. DoEvents keeps the UI
            // responsive meanwhile, and its exceptions are ignored so the wait continues.
            while (_sendThread.ThreadState != ThreadState.Stopped && _sendThread.ThreadState != ThreadState.Aborted)
            {
                try
                {
                    Application.DoEvents();
                }
                catch { }
                Thread.Sleep(50);
            }

            return _sendSmsResult;
        }

        /// <summary>
        /// Does nothing before the first send. Join waits for the aborted thread to end, and any
        /// exception from Abort or Join is ignored.
        /// </summary>
        public void StopSending()
        {
            if (_sendThread != null)
            {
                try
                {
                    _sendThread.Abort();
                    _sendThread.Join();
                }
                catch { }
            }
        }

        private void DoSendingThread(object message)
        {
            var smsMessage = message as GUI.WPF.SMSForm.SmsMessage;
            // The shared failure result: empty text and false. It is used both for a non-message
            // argument and for a send the handlers refuse.
            var invalidSmsResult = new Forms.SMSForm.SendSmsResult(string.Empty, false);

            if (smsMessage == null) 
            {
                _sendSmsResult = invalidSmsResult;
                return;
            }

            // This changes each recipient's Phone in place before validation, and IsValidNumber
            // resolves each number again.
            ResolvePhoneNumbersOfRecipients(smsMessage.Recipients);

            const string nb = "{0}{1}";
            
            //Проверка телефонов на допустимость символов
            bool isValidPhoneNumbers = true;
            int countOfWrongNumbers = 0;
            string wrongPhones = string.Empty;

            foreach(var item in smsMessage.Recipients)
            {
                if (!IsValidNumber(item))
                {
                    countOfWrongNumbers++;
                    isValidPhoneNumbers = false;

                    // For example, with seven invalid numbers the first five are listed, each on
                    // its own line. The sixth adds the marker line and breaks, so the seventh is
                    // never counted.
                    if (countOfWrongNumbers <= maxCountOfWrongNumbers)
                    {
                        wrongPhones += string.Format(nb, Environment.NewLine, item.PhoneNumerText);
                    }
                    else
                    {
                        wrongPhones += Environment.NewLine + "NoDisplayInvalidNumbers";
                        break;
                    }
                }
            }

            if (!isValidPhoneNumbers)
            {
                // The localized format receives the list of numbers as {0} and a newline as {1}.
                var caption = string.Format(Locale.Localization.GetString("UnfinishedCharsInPhoneNumber"), wrongPhones, Environment.NewLine);
                var sendSmsResult = WrongCharsInPhoneNumberHandler(caption);

                // This is false both when no one subscribes and when a handler leaves AllowSendSms
                // unset.
                if (sendSmsResult == false)
                {
                    _sendSmsResult = invalidSmsResult;
                    return;
                }               
            }


            // There is no default case, so other message types leave _sendSmsResult null.
            switch (smsMessage.SmsType)
            {
                case SmsTypes.KomnicatorSMS:
                    _sendSmsResult = SendSmsWithGwTalk(smsMessage);
                    break;
                case SmsTypes.SkySms:
                    _sendSmsResult = SendSmsWithSkySmsServer(smsMessage);
                    break;
            }
        }

        /// <summary>
        /// Checks in order that a server email is configured, that the gateway is connected, and
        /// that the message was built and mailed. Each failed step returns its own localized
        /// message with false.
        /// </summary>
        private Forms.SMSForm.SendSmsResult SendSmsWithSkySmsServer(GUI.WPF.SMSForm.SmsMessage message)
        {
            string smsServerEmail = Infrastructure.GwtalkProfile.Instance.Profile.App.SKySMSServerEmail;
            if (string.IsNullOrEmpty(smsServerEmail))
            {
                return new Forms.SMSForm.SendSmsResult(Locale.Localization.GetString("NoDefinedSkySMSServer"), false);
            }

            if (!GWConnect2.GWManager.Instance.Connected)
            {
                return new Forms.SMSForm.SendSmsResult(Locale.Localization.GetString("NoConnectedToGWService"), false);
            }

            try
            {
                AbstractSMSMessage smsMessage = CreateSmsMessageForSkySmsServer(smsServerEmail, message);
                // A null message here means the builder caught its own error, so the result falls
                // through to the "not sent" message.
                if (smsMessage != null && GWConnect2.GWManager.Instance.SendEmail(smsMessage.Recipient,
                                                                                  smsMessage.Subject,
                                                                                  smsMessage.MessageAsXml,
                                                                                  string.Empty))
                {
                    return new Forms.SMSForm.SendSmsResult(string.Empty, true);
                }

                return new Forms.SMSForm.SendSmsResult(Locale.Localization.GetString("NoSendGWMailService"), false);
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                return new Forms.SMSForm.SendSmsResult(Locale.Localization.GetString("NoDefinedFriendlyContact"), false);
            }       
        }

        /// <summary>
        /// More than one recipient gives a bulk message holding every phone. Exactly one gives a
        /// single message with the auto-journal flag. With zero recipients, First throws, the error
        /// is logged, and null is returned. The GUID is wrapped in braces.
        /// </summary>
        private AbstractSMSMessage CreateSmsMessageForSkySmsServer(string serverEmail, GUI.WPF.SMSForm.SmsMessage message)
        {
            AbstractSMSMessage item;

            try
            {
                AbstractSMSMessageArgs args = new AbstractSMSMessageArgs();
                args.smsServerEmail = serverEmail;
                args.text = message.Text;
                args.mailsCount = message.Recipients.Count();
                args.isDelivery = message.DeleveryChecked;
                args.guid = "{" + Guid.NewGuid().ToString() + "}";
                
                List<string> recipients = message.Recipients.Select(phoneBox => phoneBox.Phone).ToList();

                if (args.mailsCount > 1)
                {
                    item = new BulkSMSMessage(args, recipients);
                }
                else
                {
                    item = new MailSMSMessage(args, recipients.First(), message.AutoJurnalChecked);
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                item = null;
            }

            return item;
        }

        /// <summary>
        /// The service reply "true" or "ok" counts as success, compared ignoring case under the
        /// current culture. Any other reply becomes the error text. A null reply throws inside the
        /// try and ends as the localized web service error.
        /// </summary>
        private Forms.SMSForm.SendSmsResult SendSmsWithGwTalk(GUI.WPF.SMSForm.SmsMessage message)
        {
            const string trueString = "true";
            const string okString = "ok";

            string Login = Infrastructure.GwtalkProfile.Instance.Profile.GWTalkAcc.UserID;
            string Password = Infrastructure.GwtalkProfile.Instance.Profile.GWTalkAcc.Password;
            string recepients = GetRecipientsAsString(message.Recipients);

            try
            {
                string res;
                using (var smsService = WebHelper.GetSmsService())
                {
                    res = smsService.GWT_SendSMS(Login, Password, Login, recepients, message.Text);
                }

                if (res.Equals(trueString, StringComparison.CurrentCultureIgnoreCase))
                {
                    return new Forms.SMSForm.SendSmsResult(string.Empty, true);
                }
                else if (res.Equals(okString, StringComparison.CurrentCultureIgnoreCase))
                {
                    return new Forms.SMSForm.SendSmsResult(string.Empty, true);
                }
                else
                {
                    return new Forms.SMSForm.SendSmsResult(res, false);
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
                return new Forms.SMSForm.SendSmsResult(Locale.Localization.GetString("WebServiceError"), false);
            }
        }

        /// <summary>
        /// For example, phones "123" and "456" give "&lt;number&gt; 123
        /// &lt;/number&gt;&lt;number&gt; 456 &lt;/number&gt;", with no separator between the
        /// elements.
        /// </summary>
        private string GetRecipientsAsString(System.Collections.Generic.IList<PhoneBox> items)
        {
            const string nb = "<number> {0} </number>";
            var strb = new StringBuilder();

            foreach (var box in items)
            {
                strb.AppendFormat(nb, box.Phone);
            }

            return strb.ToString();
        }

        private void ResolvePhoneNumbersOfRecipients(System.Collections.Generic.IList<PhoneBox> items)
        {
            foreach (var item in items)
            {
                ResolvePhoneNumber(item);
            }
        }

        /// <summary>
        /// Keeps only the text between the first '&gt;' and the next '&lt;', then trims it and
        /// applies the dialing rules. For example, "&lt;b&gt;123&lt;/b&gt;" becomes "123" before
        /// the dialing rules run. Text without angle brackets is kept whole.
        /// </summary>
        private void ResolvePhoneNumber(PhoneBox item)
        {
            int index = item.Phone.IndexOf(">", StringComparison.Ordinal);
            string phone = index > -1 ? item.Phone.Remove(0, index + 1) : item.Phone;

            var dialingRules = new DialingRules();
            index = phone.IndexOf("<", StringComparison.Ordinal);
            phone = index > -1 ? phone.Remove(index) : phone;

            phone = phone.Trim(_trimPhoneSymbols);
            phone = dialingRules.ApplyDialingRules(phone);

            item.Phone = phone;
        }

        /// <summary>
        /// Public, and it changes item.Phone through ResolvePhoneNumber. A phone that is empty or
        /// only white space is invalid. Otherwise outer '+' signs and all spaces are removed, and
        /// only digits may remain. For example, "+1 555 0100" passes as "15550100", while
        /// "555-0100" fails on the hyphen.
        /// </summary>
        public bool IsValidNumber(PhoneBox item)
        {
            bool isValid = true;

            if (item.Phone.Trim().Length > 0)
            {
                ResolvePhoneNumber(item);

                string phone = item.Phone.Trim(new[] { '+' });
                phone = phone.Replace(" ", string.Empty);

                if (phone.Any(symbol => !Char.IsDigit(symbol)))
                {
                    isValid = false;
                }
            }
            else
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Every handler gets the same args object, so the last handler to set AllowSendSms
        /// decides.
        /// </summary>
        private bool WrongCharsInPhoneNumberHandler(string caption)
        {
            if (WrongCharsInPhoneNumber != null)
            {
                var smsArgs = new SmsEngineArgs();
                smsArgs.Caption = caption;
                WrongCharsInPhoneNumber(this, smsArgs);
                return smsArgs.AllowSendSms;
            }

            return false;
        }
    }
}
