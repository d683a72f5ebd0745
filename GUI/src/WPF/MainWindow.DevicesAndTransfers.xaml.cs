/*
 * Handles plugging and unplugging of audio devices for the main window, and wires the window to
 * call, tray, profile-sync, file-transfer and contact-list services. The audio check runs as a
 * background worker: ThreadAudioDeviceChange_DoWork compares device counts, finds newly added
 * microphones and speakers, saves the profile's current device names and returns a
 * ResultDeviceChange. threadAudioDeviceChange_RunWorkerCompleted then asks the user whether to
 * adopt the new devices and writes the answer into the active profile's AudioVideo settings. The
 * remaining methods subscribe to provider and manager events and marshal their handlers onto the
 * UI dispatcher when raised from another thread. File transfers that finish are written to the
 * storage history, and the resulting row id is stored on the transfer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using NLog;
using CommunicationProviders;
using CommunicationProviders.EventsHandling;
using CommunicationProviders.FileTransfer;
using CommunicationProviders.Interfaces;
using CommunicationProviders.Providers.Dropbox;
using CommunicationProviders.Providers.LibPurple;
using CommunicationProviders.Providers.Skype;
using CommunicationProviders.Tools;
using ContactListControls;
using ContactListControls.Actions;
using ContactListControls.DataBinding;
using CryptModule;
using DataStore;
using DataStore.HistoryProcessing;
using GUI.Accounts;
using GUI.Calls;
using GUI.Controls;
using GUI.DeviceController;
using GUI.Forms;
using GUI.Infrastructure;
using GUI.Properties;
using GUI.WPF.Chat;
using GUI.WPF.ContactDetails;
using GUI.WPF.FileTransfer;
using GUI.WPF.ViewModel;
using PelnoTro.UI;
using Hardcodet.Wpf.TaskbarNotification;
using Locale;
using Localization = Locale.Localization;
using ElleLia.Enums;
using ElleLia.EventBroker;
using MessageBox = System.Windows.MessageBox;
using MessageBoxButton = System.Windows.MessageBoxButton;
using MessageBoxImage = System.Windows.MessageBoxImage;
using MessageBoxResult = System.Windows.MessageBoxResult;
using Point = System.Windows.Point;
using GUI.Synchronization;
using GUI.Synchronization.EventArgs;

namespace GUI.WPF
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Called with the active profile's AudioVideo settings; a true result makes
        /// UpdateDeviceInSettings refill AudioDevice's device lists.
        /// </summary>
        delegate bool AudioDeviceChange(GarviDex.Objects.TorbeLioAudioVideo avSetting);



        #region Device Error


        /// <summary>
        /// Completes the work thread of audio devices.
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">RunWorkerCompletedEventArgs e</param>
        private void threadAudioDeviceChange_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker can finish after the window is closing, so nothing is done once the
            // invoker is disposed or disposing.
            if (WindowsInvoker.IsDisposed || WindowsInvoker.Disposing)
                return;
            // The result is null when DoWork returned before assigning e.Result, for example
            // because the window was already being disposed.
            var resultBeckground = e.Result as ResultDeviceChange;
            if (resultBeckground == null)
                return;
            // Runs before any prompt, so the settings are pushed even when no new device name was
            // found.
            UpdateDeviceInSettings();

            // Each branch forwards the names it has, with string.Empty in place of a missing one;
            // when both names are empty no branch runs and the user is not asked.
            if (!string.IsNullOrEmpty(resultBeckground.Speaker) && !string.IsNullOrEmpty(resultBeckground.Microphone))
            {
                ShowMessageNewDevice(resultBeckground.Speaker, resultBeckground.Microphone);
            }
            else if (!string.IsNullOrEmpty(resultBeckground.Speaker) && string.IsNullOrEmpty(resultBeckground.Microphone))
            {
                ShowMessageNewDevice(resultBeckground.Speaker, string.Empty);
            }
            else if (string.IsNullOrEmpty(resultBeckground.Speaker) && !string.IsNullOrEmpty(resultBeckground.Microphone))
            {
                ShowMessageNewDevice(string.Empty, resultBeckground.Microphone);
            }
        }


        /// <summary>
        /// Update the configuration in the phone when changing the device
        /// </summary>
        private void UpdateDeviceInSettings()
        {
            // With no delegate assigned, nothing is applied and the device lists are not refilled.
            if (_audioDeviceChange != null)
            {
                // The live AudioVideo object of the active profile is passed, so the delegate sees
                // any names written by ShowMessageNewDevice just before.
                bool isCallStart = _audioDeviceChange(GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo);
                if (isCallStart)
                {
                    AudioDevice.FillDevices();
                }
            }
        }


        /// <summary>
        /// Display a message about new devices
        /// </summary>
        private void ShowMessageNewDevice(string speakerDevice, string microphoneDevice)
        {
            if (WindowsInvoker.IsDisposed || WindowsInvoker.Disposing)
                return;
            // Nothing to report when neither a speaker nor a microphone was detected, and in that
            // case the devices are not refreshed either.
            if (string.IsNullOrEmpty(speakerDevice) && string.IsNullOrEmpty(microphoneDevice))
                return;
            string strDevices = GenerateDeviceMessage(speakerDevice, microphoneDevice);
            // Puts the localized heading, a blank line and the device list together, e.g. heading
            // H and list L give "H", newline, newline, "L".
            strDevices = string.Format("{0}{2}{2}{1}", Localization.GetString("NewAudioAnDevisesAppeared"), strDevices, Environment.NewLine);
            // If the user declines, only the RefreshDevice call at the end runs and the profile's
            // device names are left as they were.
            if (UserWantsToChangeDefaultMicrophoneAndSpeaker(strDevices))
            {
                // The ringer question is asked only after the user accepted the first prompt and
                // only when a new speaker exists.
                if (!string.IsNullOrEmpty(speakerDevice) && UserWantsToChangeRingerDevice())
                {
                    GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo.RingerDevice = speakerDevice;
                }
                
                // Only one pair of settings is changed: the speakerphone pair in speakerphone
                // mode, otherwise the headset pair. The pair that is not in use keeps its old
                // names.
                if (_devicesManagment.IsSpeakerPhoneMode)
                {
                    if (!string.IsNullOrEmpty(speakerDevice))
                        GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo.SpeakerphoneSpeaker = speakerDevice;
                    if (!string.IsNullOrEmpty(microphoneDevice))
                        GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo.SpeakerphoneMicrophone = microphoneDevice;
                }
                else
                {
                    if (!string.IsNullOrEmpty(speakerDevice))
                        GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo.HeadsetSpeaker = speakerDevice;
                    if (!string.IsNullOrEmpty(microphoneDevice))
                        GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo.HeadsetMicrophone = microphoneDevice;
                }
                // Pushes the names just written to the profile through the delegate again.
                UpdateDeviceInSettings();            
            }
            // Runs whatever the user answered, so the device manager always reloads from the
            // profile after a prompt.
            _devicesManagment.RefreshDevice(GwtalkProfile.Instance.Profile);
        }


        /// <summary>
        /// Asks the user whether to switch to the new devices
        /// </summary>
        /// <returns>true if the user agreed</returns>
        private bool UserWantsToChangeDefaultMicrophoneAndSpeaker(string devices)
        {
            // Shown with an empty caption; only an explicit Yes counts as consent.
            MessageBoxResult result = ShowMessageInGuiContext(devices, string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Information);
            return result ==  MessageBoxResult.Yes;
        }

        private bool UserWantsToChangeRingerDevice()
        {
            MessageBoxResult result = ShowMessageInGuiContext(Localization.GetString("NewRingerDeviceAppeared"), string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Information);
            return result == MessageBoxResult.Yes;
        }

        /// <summary>
        /// Generates messages about new devices
        /// </summary>
        /// <returns>Message</returns>
        private string GenerateDeviceMessage(string speakerDevice, string microphoneDevice)
        {
            // Builds one line per detected device. A speaker "S" and a microphone "M" give
            // "<NewRinger>:S", newline, "<NewSpiker>:M". With only a speaker, the text ends in a
            // newline.
            string str = string.Empty;
            if (!string.IsNullOrEmpty(speakerDevice))
                str = string.Format("{0}:{1}{2}", Localization.GetString("NewRinger"), speakerDevice, Environment.NewLine);
            if (!string.IsNullOrEmpty(microphoneDevice))
                str += string.Format("{0}:{1}", Localization.GetString("NewSpiker"), microphoneDevice);
            return str;
        }


        /// <summary>
        /// Starts a separate thread.
        /// </summary>
        /// <param name="sender"> object sender</param>
        /// <param name="e"> DoWorkEventArgs e</param>
        private void ThreadAudioDeviceChange_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; returning here leaves e.Result unset, which the
            // completion handler treats as nothing to do.
            if (WindowsInvoker.IsDisposed || WindowsInvoker.Disposing)
                return;
            // An empty result is returned when the counts did not change, so the completion
            // handler shows nothing.
            var result = new ResultDeviceChange();
            if (IsDevicesAmountChanged())
            {
                // Both arrays list devices that GetNewDevice reports as new compared with
                // AudioDevice's stored lists, and their lengths choose the branch below.
                string[] newMicrophones = AudioDevice.GetNewDevice(AudioDevice.AllMicrophoneDevice, AudioDeviceType.Microphone);
                string[] newSpeakers = AudioDevice.GetNewDevice(AudioDevice.AllSpeakerDevice, AudioDeviceType.Speaker);

                if (newMicrophones.Length > 0 && newSpeakers.Length > 0)
                {
                    // The current profile names are saved before anything changes, so the removal
                    // branch can restore them on a later change.
                    SaveOldDevice();
                    // Only the case of exactly one new device of each kind is handled
                    // automatically; more than one in either list only produces an informational
                    // message and an empty result.
                    if (newMicrophones.Length == 1 && newSpeakers.Length == 1)
                    {
                        try
                        {
                            // Waits up to about five seconds for the phone to see the new speaker.
                            // The microphone is not waited for in this branch.
                            ChackChangeDeviceCounterPath(newSpeakers[0], AudioDeviceType.Speaker);
                            // The names are set only when the wait returns without throwing; on an
                            // exception the result stays empty and the error is logged.
                            result.Microphone = newMicrophones[0];
                            result.Speaker = newSpeakers[0];
                        }
                        catch (Exception ex)
                        {
                            RLogger.Log(LogLevel.Error, ex);
                        }
                    }
                    else
                    {
                        // Informational only: the result stays empty, so no device prompt follows.
                        ShowMessageInGuiContext(
                            Localization.GetString("AmountDeviceError"),
                            Localization.GetString("AmountDeviceErrorQuestion"),
                            MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
                else if (newMicrophones.Length > 0 && newSpeakers.Length == 0)
                {
                    // Same as the branch above, but only for microphones: the old names are saved,
                    // and a single new microphone is awaited and reported.
                    SaveOldDevice();
                    if (newMicrophones.Length == 1)
                    {
                        try
                        {
                            ChackChangeDeviceCounterPath(newMicrophones[0], AudioDeviceType.Microphone);
                            result.Microphone = newMicrophones[0];
                        }
                        catch (Exception ex)
                        {
                            RLogger.Log(LogLevel.Error, ex);
                        }
                    }
                    else
                    {
                        ShowMessageInGuiContext(
                            Localization.GetString("AmountMicrophoneError"),
                            Localization.GetString("AmountMicrophoneErrorQuestion"),
                            MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
                else if (newMicrophones.Length == 0 && newSpeakers.Length > 0)
                {
                    // Same pattern for speakers only: one new speaker is awaited and reported,
                    // more than one gets the speaker message.
                    SaveOldDevice();
                    if (newSpeakers.Length == 1)
                    {
                        try
                        {
                            ChackChangeDeviceCounterPath(newSpeakers[0], AudioDeviceType.Speaker);
                            result.Speaker = newSpeakers[0];
                        }
                        catch (Exception ex)
                        {
                            RLogger.Log(LogLevel.Error, ex);
                        }
                    }
                    else
                    {
                        ShowMessageInGuiContext(
                            Localization.GetString("AmountSpeakerError"),
                            Localization.GetString("AmountSpeakerErrorQuestion"),
                            MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
                else
                {
                    // No new names while the count changed, as when a device was unplugged. Each
                    // profile slot whose device GetFullNameDevice no longer resolves goes back to
                    // the name saved by the last SaveOldDevice call. Slots that still resolve are
                    // kept.
                    if (string.IsNullOrEmpty(AudioDevice.GetFullNameDevice(
                        GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo.HeadsetSpeaker,
                        AudioDeviceType.Speaker)))
                        GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo.HeadsetSpeaker = AudioDevice.NameOldHeadsetSpiaker;
                    if (string.IsNullOrEmpty(AudioDevice.GetFullNameDevice(
                        GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo.HeadsetMicrophone,
                        AudioDeviceType.Microphone)))
                        GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo.HeadsetMicrophone = AudioDevice.NameOldHeadsetMicrophone;
                    if (string.IsNullOrEmpty(AudioDevice.GetFullNameDevice(
                        GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo.SpeakerphoneSpeaker,
                        AudioDeviceType.Speaker)))
                        GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo.SpeakerphoneSpeaker = AudioDevice.NameOldSpeakerphoneSpeaker;
                    if (string.IsNullOrEmpty(AudioDevice.GetFullNameDevice(
                        GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo.SpeakerphoneMicrophone,
                        AudioDeviceType.Microphone)))
                        GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo.SpeakerphoneMicrophone = AudioDevice.NameOldSpeakerphoneMicrophone;

                    // The ringer uses the speaker list for its lookup because it is an output
                    // device.
                    if (string.IsNullOrEmpty(AudioDevice.GetFullNameDevice(
                        GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo.RingerDevice,
                        AudioDeviceType.Speaker)))
                        GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo.RingerDevice =
                            AudioDevice.NameOldRinger;

                    try
                    {
                        // A failing refresh is logged so that the worker still sets its result.
                        _devicesManagment.RefreshDevice(GwtalkProfile.Instance.Profile);
                    }
                    catch (Exception ex)
                    {
                        RLogger.Log(LogLevel.Error, ex);
                    }
                }
                // Reloads AudioDevice's lists after every detected change, whichever branch ran.
                AudioDevice.FillDevices();
            }
            // Always assigned here, even when empty, so a null result in the completion handler
            // only comes from the early return.
            e.Result = result;
        }

        private void ChackChangeDeviceCounterPath(string newdevice, AudioDeviceType audioType)
        {
            // Without a SIP provider there is no phone to ask, so the method does not wait.
            if (_sipGod == null)
                return;
            // Polls up to 50 times at 100 ms, so it waits at most about 5 seconds and returns as
            // soon as the phone lists the device. It returns quietly on timeout, and the caller
            // goes on as if the device were found.
            for (int i = 0; i < 50; i++)
            {
                Thread.Sleep(100);
                if (AudioDevice.DeviceByName(newdevice, audioType, _sipGod.GetPhone()) != null)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Check amount devices
        /// </summary>
        /// <returns>true if changed</returns>
        private bool IsDevicesAmountChanged()
        {
            // Blocks the worker thread for one second before the devices are counted.
            Thread.Sleep(1000);
            int amountSpeaker = AudioDevice.CountAudioDevice(AudioDeviceType.Speaker);
            int amountMicrophone = AudioDevice.CountAudioDevice(AudioDeviceType.Microphone);
            // True when either count differs from the counts AudioDevice holds, e.g. 2 stored
            // speakers and 3 counted now gives true.
            return amountSpeaker != AudioDevice.CountSpeaker || amountMicrophone != AudioDevice.CountMicrophone;
        }

        /// <summary>
        /// Сохраняет параметры текущего устройства.
        /// </summary>
        private void SaveOldDevice()
        {
            // Copies all five device names of the active profile into AudioDevice. The removal
            // branch of DoWork reads these copies.
            AudioDevice.NameOldHeadsetMicrophone = GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo.HeadsetMicrophone;
            AudioDevice.NameOldHeadsetSpiaker = GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo.HeadsetSpeaker;

            AudioDevice.NameOldSpeakerphoneSpeaker = GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo.SpeakerphoneSpeaker;
            AudioDevice.NameOldSpeakerphoneMicrophone = GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo.SpeakerphoneMicrophone;

            AudioDevice.NameOldRinger = GwtalkProfile.Instance.Profile.ActiveProfile.AudioVideo.RingerDevice;
        }


        #endregion


        #region called SIP and Skype


        /// <summary>
        /// Инициализация звонка
        /// </summary>
        private void InitCallCammonad()
        {
            if (WindowsInvoker.IsDisposed || WindowsInvoker.Disposing)
                return;

            // The factory is initialized with both providers first, because its Provider
            // properties are read right after.
            CallsCommandFactory.Instance.Init(_sipGod, _skypeGod);
            // The SIP provider gets four handlers: message, account selection, transfer and
            // record-line selection. The Skype provider gets only message and transfer.
            CallsCommandFactory.Instance.SipCallCommadFactory.Provider.Message += CallCommad_Message;
            CallsCommandFactory.Instance.SipCallCommadFactory.Provider.SelectionSipAccount += new EventHandler<GUI.Calls.SelectionSipAccountArgs>(SipCallCommad_SelectionSipAccount);
            CallsCommandFactory.Instance.SipCallCommadFactory.Provider.CallTransfering += CallCommad_CallTransfering;
            CallsCommandFactory.Instance.SipCallCommadFactory.Provider.SelectionRecordLine += new EventHandler<GUI.Calls.CallRecordArgs>(Provider_SelectionRecordLine);

            CallsCommandFactory.Instance.SkypeCallCommandFactory.Provider.Message += CallCommad_Message;
            CallsCommandFactory.Instance.SkypeCallCommandFactory.Provider.CallTransfering += CallCommad_CallTransfering;

            // Any publisher of OpenCallsWindowRequest on the event broker opens the calls window
            // through CallIconClicked.
            EventBroker<OpenCallsWindowRequest>.Events += ShowCallWindow;
        }

        private void ShowCallWindow(object sender, OpenCallsWindowRequest args)
        {
            Action action = () => CallIconClicked(this, new RoutedEventArgs());
            // WindowsInvoker moves the call onto its own thread when needed, otherwise the action
            // runs directly.
            if (WindowsInvoker.InvokeRequired())
                WindowsInvoker.Invoke(action);
            else
                action();
        }

        private void Provider_SelectionRecordLine(object sender, GUI.Calls.CallRecordArgs e)
        {
            var action = new Action(() => { RecordCallFail(e.Number); });
            // Dispatcher.Invoke is synchronous, so the raising thread waits until RecordCallFail
            // has finished on the UI thread.
            if (Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                Dispatcher.Invoke(action);
            }
            else
            {
                action();
            }
        }

        private void CallCommad_CallTransfering(object sender, CallTransferMessageArgs e)
        {
            var action = new Action(() => { TransferCallMessage(e); });
            // Transfer messages are shown on the UI thread, and the provider's thread blocks until
            // TransferCallMessage returns.
            if (Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                Dispatcher.Invoke(action);
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Выбирает аккаунт для звонка, если аккаунтов несколько
        /// </summary>
        private void SipCallCommad_SelectionSipAccount(object sender, GUI.Calls.SelectionSipAccountArgs e)
        {
            if (WindowsInvoker.IsDisposed || WindowsInvoker.Disposing)
                return;
            Action action;
            
            // The form is disposed when the using block ends, which is safe because
            // Dispatcher.Invoke below waits for the dialog to close first.
            using (GUI.Forms.SelectSipNumberForm selectSipNumber = new GUI.Forms.SelectSipNumberForm(e.Accounts))
            {
                DialogResult result = System.Windows.Forms.DialogResult.Cancel;
                action = () =>
                 {
                     result = selectSipNumber.ShowDialog();
                     if (result == System.Windows.Forms.DialogResult.OK)
                     {
                         // The chosen account id goes back through the event args; on Cancel,
                         // AccountID is left as the provider set it.
                         e.AccountID = selectSipNumber.SelectedSipNumber.AccountSid;
                     }
                     
                 };
                // Because the invoke is synchronous, the provider can read e.AccountID as soon as
                // raising the event returns.
                if (Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
                {
                    Dispatcher.Invoke(action);
                }
                else
                {
                    action();
                }
            }
        }

        private void CallCommad_Message(object sender, CallMessageArgs e)
        {
            // Runs CallMessage on the UI thread and blocks the raising thread until it is done.
            var action = new Action(() => { CallMessage(e); });
            if (Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                Dispatcher.Invoke(action);
            }
            else
            {
                action();
            }
        }


        #endregion


        #region TaskBar


        private void InitTrayIcon()
        {
            // Loads the tray icon from an embedded application resource through a pack URI instead
            // of a file on disk.
            NotifyIcon.Icon = new System.Drawing.Icon(System.Windows.Application.GetResourceStream(new Uri("pack://application:,,,/Komnicator;component/Icons/Komnicator.ico")).Stream);
        }

        #endregion


        #region settings sync

        private void StartProfileSync()
        {
            // Init must come before Instance is used. The handlers are attached before Start, so
            // events raised right after start are handled.
            ProfileSynchronizer.Init(GwtalkProfile.Instance);
            ProfileSynchronizer.Instance.Changed += Profile_Changed;
            ProfileSynchronizer.Instance.Error += Instance_Error;
            // Synchronization starts only when the profile enables it; the handlers are attached
            // either way.
            if (GwtalkProfile.Instance.Profile.Synchronization.SynchronizationProfile)
            {
                ProfileSynchronizer.Instance.Start(false);
            }
        }

        void Instance_Error(object sender, ProfileErrorArgs e)
        {
            // Sync errors go to a tray balloon with a localized title and the error text from the
            // event.
            ShowErrorInTrayBalloonMessage(Localization.GetString("ErrorSyncSettings"), e.Error, BalloonIcon.Error);
        }

        private void ShowErrorInTrayBalloonMessage(string title, string message, Hardcodet.Wpf.TaskbarNotification.BalloonIcon icon)
        {
            // Marshals through WindowsInvoker and then the WPF dispatcher. _showBalloonError is
            // read when the balloon is about to show, so a balloon is dropped if it is false by
            // then.
            WindowsInvoker.Invoke(() => Dispatcher.Invoke(() =>
            {
                if (_showBalloonError)
                {
                    NotifyIcon.ShowBalloonTip(title, message, icon);
                }
            }));
        }
        #endregion

        #region FileTranfer


        /// <summary>
        /// Инициализирует связанные методы с переносом файлов.
        /// </summary>
        private void InitFileTransfer()
        {
            // Three sources report finished transfers to AddFileTransferToHistory: incoming
            // transfers, Dropbox transfers and crypted transfers.
            CommunicationProviders.FileTransfer.FileTransferManager.Instance.NewFileTransfer += InstanceNewFileTransfer;
            CommunicationProviders.FileTransfer.FileTransferManager.Instance.ChoiceFields += ShowRequestFields;
            CommunicationProviders.FileTransfer.FileTransferManager.Instance.RequestFileTransfer += ShowRequestFileTransfer;
            CommunicationProviders.FileTransfer.FileTransferManager.Instance.FileTransferAccepted += OnFileTransferAccepted;
            CommunicationProviders.FileTransfer.FileTransferManager.Instance.OpenFileTransferDecrypt += OnOpenFileTransferDecrypt;
            GUI.WPF.FileTransfer.FileTransferController.IncomingFileTransferComplete += AddFileTransferToHistory;
            CommunicationProviders.Providers.Dropbox.DropboxFileTransfer.DropBoxFileTransferComplete += AddFileTransferToHistory;
            GUI.WPF.FileTransfer.FileTransferItem.CryptedTransferComplete += AddFileTransferToHistory;
        }

        /// <summary>
        /// Добавляет запись в историю о файле с информацие о транспорте.
        /// </summary>
        /// <param name="newFileTransfer"></param>
        private void AddFileTransferToHistory(IFileTransfer newFileTransfer)
        {
            if (WindowsInvoker.IsDisposed || WindowsInvoker.Disposing)
                return;
            // The contact may not be found; buddy is then null and the history row gets contact id
            // -1 below.
            var buddy = _storage.GetContactByBuddy(newFileTransfer.Buddy, newFileTransfer.BuddyType, false);
            string filelocation = newFileTransfer.FileLocation;
            string filename = newFileTransfer.FileName;
            // The Dropbox encryption marker is removed from the shown path and name only when the
            // chat with this buddy is in the Secured state. Otherwise it stays in the history
            // text.
            if (filelocation.EndsWith(DropboxFileTransfer.Encryption))
            {
                var chat = ChatController.Instance.GetChat(newFileTransfer.Buddy);
                if (chat != null && chat.Chat != null && chat.Chat.SecureState == SecureChatState.Secured)
                {
                    // Replace removes every occurrence of the marker, not only a trailing one.
                    filelocation = filelocation.Replace(DropboxFileTransfer.Encryption, string.Empty);
                    filename = filename.Replace(DropboxFileTransfer.Encryption, string.Empty); 
                }
            }
            string message = string.Empty;
            // The history text is fixed English: Incoming gives "has been downloaded". Outgoing
            // and any other value give "has been transferred", e.g. "File C:\x\a.txt (a.txt, 120)
            // has been transferred.".
            switch (newFileTransfer.TransferDirectionType)
            {
                case FileTransferType.Incoming:
                    message = string.Format("File {0} ({1}, {2}) has been downloaded.", filelocation, filename, newFileTransfer.FileSize);
                    break;
                case FileTransferType.Outgoing:
                default:
                    string transferPath = GwtalkProfile.Instance.Profile.App.FileTransferPath;
                    message = string.Format("File {0} ({1}, {2}) has been transferred.", filelocation, filename, newFileTransfer.FileSize);
                    break;
            }
            long id;
            // Both calls store the direction upper-cased, e.g. "INCOMING", with a UTC timestamp.
            // They differ only in the contact id, which is -1 when no contact was found.
            if (buddy != null)
                id = _storage.HistoryMap.AddFileTransferInHistory(GwtalkProfile.Instance.Profile.FullName,
                                                                  newFileTransfer.BuddyType.ToString(),
                                                                  newFileTransfer.DisplayName,
                                                                  buddy.Id, DateTime.UtcNow,
                                                                  newFileTransfer.TransferDirectionType.ToString().ToUpper(), message);
            else
                id = _storage.HistoryMap.AddFileTransferInHistory(GwtalkProfile.Instance.Profile.FullName,
                                                                  newFileTransfer.BuddyType.ToString(),
                                                                  newFileTransfer.DisplayName,
                                                                  -1, DateTime.UtcNow,
                                                                  newFileTransfer.TransferDirectionType.ToString().ToUpper(), message);
            // The new history row id is kept on the transfer object so that row can be addressed
            // later.
            newFileTransfer.TransferHistoryId = id;
        }

        /// <summary>
        /// Обновляет запись в истории после завершения передачи файла.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnFileTransferAccepted(object sender, FileSavingArgs e)
        {
            // Writes the final file location into the history row named by the id carried in the
            // event.
            _storage.HistoryMap.UpdateRowInTransferHistory(e.TransferHistoryId, e.FileLocation);
        }


        /// <summary>
        /// Запрашивает подтверждение у пользователя на получение файла.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="request"></param>
        private void ShowRequestFileTransfer(object sender, IRequestFileTransfer request)
        {
            // Hands the incoming request to the file-transfer controller, which builds the accept
            // or decline UI.
            GUI.WPF.FileTransfer.FileTransferController.InitReceiveFileTransferComponents(request);
        }


        /// <summary>
        /// Отображает информацию о переносе файла.
        /// </summary>
        /// <param name="newFileTransfer"></param>
        private void InstanceNewFileTransfer(IFileTransfer newFileTransfer)
        {
            ShowFileTransfer(newFileTransfer);
        }

        /// <summary>
        /// Устанавливает соединение для переноса файла.
        /// </summary>
        /// <param name="transfer"></param>
        private void ShowFileTransfer(IFileTransfer transfer)
        {
            // The controller creates the progress components for the transfer.
            GUI.WPF.FileTransfer.FileTransferController.InitFileTransferComponents(transfer);
        }


        /// <summary>
        /// Проверяет завершена ли передача файла.
        /// </summary>
        /// <returns></returns>
        private bool CheckFinishedFileTransfer()
        {
            // Forwards to the controller's check of whether the file transfers have finished.
            return GUI.WPF.FileTransfer.FileTransferController.CheckFinishedFileTransfer();
        }

        #endregion


        #region Minimize to tray


        /// <summary>
        /// Скрывает главное окно приложения
        /// </summary>
        public void HideInTray()
        {
            // Hides the window without closing it, so it can be shown again.
            Hide();
        }

        /// <summary>
        /// Скрывает все окна приложения
        /// </summary>
        public void HideInTrayOtherForms()
        {
            // Takes a snapshot with ToList before hiding, and the main window is hidden along with
            // all the others.
            var windows = System.Windows.Application.Current.Windows.OfType<Window>().ToList();
            foreach (var window in windows)
            {
                window.Hide();
            }
        }
        #endregion


        #region countriesPhoneRules
        /// <summary>
        /// Shows the requested choice fields
        /// </summary>
        /// <param name="fields"></param>
        private void ShowRequestFields(LibPurpleChoiceField fields)
        {
            Action action = () => ShowRequestField(fields);
            // Requests from the LibPurple side are shown on the UI thread; the raising thread
            // blocks until ShowRequestField returns.
            if (Dispatcher.Thread.ManagedThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                Dispatcher.Invoke(action);
            }
            else
            {
                action();
            }
        }

        #endregion


        #region Storage
        /// <summary>
        /// Initialize Contact List
        /// </summary>
        private void InitContactList()
        {
            if (WindowsInvoker.IsDisposed || WindowsInvoker.Disposing)
                return;

            // Collapsed categories, the offline-contacts setting and the sort order are applied
            // before DataBind, so the first binding already uses them.
            UIContactList.CollapsedCategoriesAsString = GwtalkProfile.Instance.Profile.CollapsedCategories;
            UIContactList.DontShowingOfflineContactsCategoriesAsString = GwtalkProfile.Instance.Profile.ShowOfflineContactsCategories;
            UIContactList.SortingType = (SortingType) GUI.Properties.Settings.Default.ContactsSorting;
            
            UIContactList.DataBind();
            // After binding, the contact list's actions are routed to this window and storage
            // changes to the add and remove handlers.
            UIContactList.MakeSIPCall += MakeSIPCall;
            UIContactList.MakeSkypeCall += MakeSkypeCall;
            UIContactList.MakePhoneCall += MakePhoneCall;
            UIContactList.SendSMS += SendSMS;
            UIContactList.SendFile += SendFile;
            UIContactList.Tweet += Tweet;
            _storage.BuddiesRemovedEvent += DeleteBuddyFromAccount;
            _storage.BuddiesAddedEvent += AddBuddy;
            // A history request for call synchronization runs CallsSynchronization, which logs any
            // failure itself.
            _storage.HistoryMap.OnCallsSynchronizationNedded += CallsSynchronization;
            UIContactList.UpdateOnlineBookDelegate = UpdateOnlineBookInContactList;
            UIContactList.OnSaveSettingsChanges += SaveSettingChanges;

            // Keeps the file-transfer manager in a field and listens for its encrypt and decrypt
            // open requests.
            _fileTransferManager = CommunicationProviders.FileTransfer.FileTransferManager.Instance;
            _fileTransferManager.OpenFileTransferEncrypt += OnOpenFileTransferEncrypt;
            _fileTransferManager.OpenFileTransferDecrypt += OnOpenFileTransferDecrypt;

            // Lets the view model get a contact's context menu from the contact list without
            // referencing the control.
            MainViewModel.Instance.GetContextMenuForContact = (s) => UIContactList.GetContactContextMenu(s);
        }

        /// <summary>
        /// Selected twitter account of given user in context menu "Tweet"
        /// </summary>
        /// <param name="sender">UI</param>
        /// <param name="e">selected twitter user</param>
        private void Tweet(object sender, EventTweetArgs e)
        {
            // Does nothing unless the Twitter manager is connected; otherwise it opens a mention
            // view from the connected account to the chosen Twitter user.
            if (!PelnoTro.SocialMedia.Twitter.TwitterManager.Instance.Connected)
                return;
            GUI.WPF.TimeLine.PostManager.OpenMentionView(PelnoTro.SocialMedia.Twitter.TwitterManager.Instance.DisplayName, e.TwitterAccount, PelnoTro.SocialMedia.Twitter.TwitterManager.Instance.ServiceDescription);
        }

        private void CallsSynchronization(object sender, System.EventArgs e)
        {
            try
            {
                // Failures are logged here, so an error in call sync does not reach the history
                // code that raised the event.
                SynchronizationManagerFactory.Instance.SynchManager.CallSynch();
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }

        /// <summary>
        /// Authorization request
        /// </summary>
        /// <param name="sender"> UI</param>
        /// <param name="e">Skype number that we request</param>
        private void SkypeAuthorization(object sender, SkypeAuthorizeArgs e)
        {
            try
            {
                // A null result sends nothing; otherwise the authorize message goes to the
                // returned buddy, and any exception is logged.
                SkypeAuthorizeBuddy skypeAuthorize = SkypeAuthorizeManager.RunSkypeAuthorization(e.SkypeNumber);
                if (skypeAuthorize != null)
                {
                    skypeAuthorize.Buddy.SendAuthorize(skypeAuthorize.Message);
                }
            }
            catch (Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
        }
        #endregion
    }
}
