/*
 * Decides whether an incoming chat message needs the user's attention and, if so, alerts them.
 * Notify first shows a hidden chat window in minimized form. It then treats the message as unseen
 * when the window is inactive, minimized or showing another chat. For unseen messages that are not
 * system messages it plays the incoming-message sound when the profile setting allows, blinks the
 * window and raises a pop-up notice. Sound and pop-up work go through WindowsInvoker when it
 * reports that an invoke is required.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using CommunicationProviders.Rington;
using GUI.WPF.Chat.ViewModel;
using GUI.Controls.Chat;
using GUI.WPF.Chat;
using GUI.Notifications;
using GUI.Infrastructure;

namespace GUI.WPF.Chat
{
    public class ChatNotification
    {
        private Ringtone _sound;

        private void InitSounds()
        {
            _sound = RingtonManager.GetIncomingImTune();
        }

        /// <summary>
        /// Returns true for every unseen message, system ones included, though those get no sound,
        /// blink or pop-up. Because a hidden window is first shown minimized, a message that
        /// arrives while the window is hidden always counts as unseen.
        /// </summary>
        public bool Notify<T>(IChatController<T> chatController, T item, string message, MessageType type) where T : class
        {
            bool result = false;
            if(!chatController.IsVisible)
            {
                chatController.ShowMinimize();
            }
            if (!chatController.WindowIsActive || chatController.WindowState == WindowState.Minimized || chatController.SelectedItem != item)
            {
                result = true;

                if (type == MessageType.System)
                {
                    return result;
                }
                PlaySound();

                chatController.BlinkWindow();

                // The cast yields null when T does not implement IShowCurrentChat, and that null
                // is passed on to the pop-up.
                IShowCurrentChat showItem = item as IShowCurrentChat;

                ShowNotify(showItem, message); 
            }
            return result;
        }

        public void ActiveChatItem<T>(T item, IChatController<T> chatController)
        {
            if (chatController != null)
            {
                chatController.ShowChat(item);
            }
        }

        /// <summary>
        /// Fetches the tune again on every call, before the setting is checked; a tune that is
        /// already playing is not restarted.
        /// </summary>
        private void PlaySound()
        {
            InitSounds();
            if (GwtalkProfile.Instance.Profile.App.PlaySoundIncomingMessage)
            {
                Action invoke = () =>
                    {
                        if (!_sound.IsPlaying)
                        {
                            _sound.PlayIncomingMessageSound();
                        }
                    };
                if (WindowsInvoker.InvokeRequired())
                {
                    WindowsInvoker.Invoke(invoke);
                    
                    return;
                }
                invoke.Invoke();
            }
        }

        private void ShowNotify(IShowCurrentChat item, string message)
        {
            Action invoke = () =>
                {
                    var notify = new MessageNotify(item, message);

                        Notification.Show(notify);
                };
            if (WindowsInvoker.InvokeRequired())
            {
                WindowsInvoker.Invoke(invoke);
                return;
            }
            invoke.Invoke();
        }
    }
}
