/*
 * Keeps a lazily created singleton that owns the screenshot hot key and the list of chats able to
 * receive screenshots. Chats join through RegistrateRecipient, and each recipient's close event
 * removes it. When the list becomes empty, the hot key is disposed and the singleton reference is
 * cleared, so the next Instance access builds a fresh registrator with an empty list and a new hot
 * key. Pressing the key triggers a capture for all recipients.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using GUI.WPF.Chat;
using NLog;

namespace GUI.WPF.Screenshot.HotKey
{
  public class HotKeyRegistrator : INotifyPropertyChanged
  {
    private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
    private static HotKeyRegistrator _hotKeyRegistrator;
    private HotKey _hotKey;
    private ObservableCollection<ScreenShotRecipient> _recipientsCollection;

    public static HotKeyRegistrator Instance
    {
      get
      {
        if (_hotKeyRegistrator == null)
        {
          var registrator = new HotKeyRegistrator();
          _hotKeyRegistrator = registrator;
          // Registration runs after construction. If it fails, any hot key is disposed and the
          // singleton field is cleared again.
          registrator.RegistrateScreenShotHotKey();
          return registrator;
        }

        return _hotKeyRegistrator;
      }
    }

    private HotKeyRegistrator()
    {
      _recipientsCollection = new ObservableCollection<ScreenShotRecipient>();
      _recipientsCollection.CollectionChanged += RecipientsCollection_CollectionChanged;
    }

    private void RecipientsCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      // Any change that leaves the list empty, such as removing the last recipient, releases the
      // hot key.
      if (_recipientsCollection.Count == 0)
      {
        UnregistrateScreenShotHotKey();
      }
    }

    private void RegistrateScreenShotHotKey()
    {
      try
      {
        _hotKey = new HotKey(OnHotGoOff);
      }
      catch (Exception ex)
      {
        Logger.Error("Screenshot hot key registration failed: " + ex);
        UnregistrateScreenShotHotKey();
      }
    }

    private void OnHotGoOff(HotKey obj)
    {
      ScreenShotRecipient.CaptureScreenShot();
    }

    private void UnregistrateScreenShotHotKey()
    {
      if (_hotKey != null)
      {
        _hotKey.Dispose();
      }
      _hotKeyRegistrator = null;
    }

    public ObservableCollection<ScreenShotRecipient> RecipientsCollection
    {
      get { return _recipientsCollection; }
    }

    private void OnRecipient_SourceChatClosed(object sender, ScreenShotRecipient recipient)
    {
      recipient.SourceChatClosed -= OnRecipient_SourceChatClosed;
      _recipientsCollection.Remove(recipient);
    }

    #region PropertyChanged handler

    public event PropertyChangedEventHandler PropertyChanged;

    #endregion

    internal void RegistrateRecipient(ISendScreenShot screenshotAbility)
    {
      var recipient = new ScreenShotRecipient(screenshotAbility);
      recipient.SourceChatClosed += OnRecipient_SourceChatClosed;
      _recipientsCollection.Add(recipient);
    }

    /// <summary>
    /// This overload matches the EventHandler signature, so it is the one subscribed in
    /// RegistrateRecipient. It unsubscribes before removing, so the recipient no longer references
    /// this registrator.
    /// </summary>
    private void OnRecipient_SourceChatClosed(object sender, EventArgs e)
    {
      if (!(sender is ScreenShotRecipient)) return;
      var recipient = (ScreenShotRecipient) sender;
      recipient.SourceChatClosed -= OnRecipient_SourceChatClosed;
      _recipientsCollection.Remove(recipient);
    }
  }
}
