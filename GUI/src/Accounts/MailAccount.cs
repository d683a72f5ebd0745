/*
 * Abstract base for mail accounts: Init builds a web proxy from the profile's proxy settings,
 * subscribes to network availability changes and then hands setup to the subclass through
 * InitAccount. Requested status changes and network availability both end in the subclass's
 * SetOnline or SetOffline. Helpers join address book ids into a ", " separated string and split a
 * comma list back. SetMessageLog writes to a shared visual log only when the message differs from
 * the last one, and Dispose hands off to the subclass ShutDown.
 */
namespace GUI.Accounts {
  #region using

  using System;
  using System.Collections.Generic;
  using System.Net;
  using System.Text;
  using Import;
  using Infrastructure;
  using NLog;
  using ElleLia.Abstract;
  using ElleLia.Common;
  using ElleLia.Enums;
  using ElleLia.NetStatus;
  using GarviDex.Common;
  using WPF.VisualLog;

  #endregion

  public abstract class MailAccount {
    /// <summary>
    /// Written between book ids by GetOnlineAddressBookAsString; its length is used to trim the
    /// trailing copy.
    /// </summary>
    protected const string RDelimeter = ", ";

    protected static readonly Logger RLogger;
    protected WebProxy _proxy;

    /// <summary>
    /// Occurs when status of address book changed.
    /// </summary>
    public event EventHandler<MailStatusEventArgs> AddressBookStatusChanged;

    /// <summary> Occurs when status changed. </summary>
    public event EventHandler<EventArgs<string>> StatusChanged;

    protected static IVisualLogger RVisualLogger;

    /// <summary>
    /// Last message written by SetMessageLog; starts empty so the first non-empty message is
    /// logged.
    /// </summary>
    protected string _previousStatusMessage;
    private OnlineBookOperations _onlineBookOperations;
    private string _onlineBooksConverted;

    #region Properties and indexers

    public OnlineBookOperations OnlineBookOperations {
      get { return _onlineBookOperations; }
      protected set { _onlineBookOperations = value; }
    }

    public string OnlineBooksConverted {
      get { return _onlineBooksConverted; }
      set { _onlineBooksConverted = value; }
    }

    public abstract bool IsConnected { get; }

    #endregion

    #region Public Methods

    /// <summary>Initializes this instance.</summary>
    public void Init() {
      // The proxy and the network subscription are set before InitAccount, so subclass setup can
      // use _proxy; calling Init twice subscribes the handler twice.
      _proxy = ApplicationProxy.CreateProxy(GwtalkProfile.Instance.Profile.Proxy);
      NetworkStatus.Instance.AvailabilityChanged += NetworkStatusAvailabilityChanged;

      InitAccount();
    }

    public abstract void SetOnline();

    public abstract void SetOffline();

    public abstract void Reconnect();

    /// <summary>Recreates account.</summary>
    public abstract void RecreateAccount();

    /// <summary>Updates online book.</summary>
    /// <param name="id">The identifier.</param>
    public abstract void UpdateOnlineBook(string id);

    public abstract void SetStatus(EnuBuddyStatus imStatus);

    public abstract void SetOnlineAddressBooks(IList<AddressBookInfo> newOnlineAddressBookList);

    protected abstract void ShutDown();

    protected abstract void InitAccount();

    public List<string> MakeListOnlineAddressBook(string books) {
      // Splits only on ',' without trimming, so "a, b" gives "a" and " b"; an empty string gives
      // one empty entry.
      return new List<string>(books.Split(','));
    }

    protected abstract string GenerateMessageForNotAddedBooks(IEnumerable<string> names);

    public abstract void SaveOnlineAddressBookList(IEnumerable<AddressBookInfo> newOnlineAddressBookList);

    /// <summary>
    /// Only INVISIBLE (taken as offline) and ONLINE are accepted; any other status throws
    /// InvalidOperationException.
    /// </summary>
    public void ChangeAccountStatus(EnuBuddyStatus bsNewStatus) {
      if (bsNewStatus == EnuBuddyStatus.INVISIBLE) {
        SetOffline();
      }
      else if (bsNewStatus == EnuBuddyStatus.ONLINE) {
        SetOnline();
      }
      else {
        throw new InvalidOperationException();
      }
    }

    #endregion

    protected void SetMessageLog(string message) {
      // Identical messages in a row are logged once, e.g. two "Connected" messages produce one log
      // line.
      if (!_previousStatusMessage.Equals(message)) {
        RVisualLogger.Log(message);
        _previousStatusMessage = message;
      }
    }

    /// <summary>Raises <see cref="StatusChanged" /> event.</summary>
    /// <param name="obj">The object that called this method.</param>
    protected void OnStatusChanged(object obj, EventArgs<string> e) {
      StatusChanged(obj, e);
    }

    protected void OnAddressBookStatusChanged(object obj, MailStatusEventArgs account) {
      if (AddressBookStatusChanged != null) {
        AddressBookStatusChanged(obj, account);
      }
    }

    #region Private Methods

    /// <summary>
    /// Available network calls SetOnline, unavailable calls SetOffline, regardless of the status
    /// the user chose.
    /// </summary>
    protected void NetworkStatusAvailabilityChanged(object sender, NetworkStatusChangedArgs e) {
      if (e.IsAvailable) {
        SetOnline();
      }
      else {
        SetOffline();
      }
    }

    #endregion

    protected string GetOnlineAddressBookAsString(IEnumerable<AddressBookInfo> onlineAddressBookList) {
      var sb = new StringBuilder();

      foreach (var book in onlineAddressBookList) {
        sb.Append(book.Id);
        sb.Append(RDelimeter);
      }
      // Removes the trailing delimiter: ids "1" and "2" build "1, 2, ", which becomes "1, 2". An
      // empty list skips this and returns an empty string.
      if (sb.Length > 0) {
        sb = sb.Remove(sb.Length - RDelimeter.Length, RDelimeter.Length);
      }
      return sb.ToString();
    }

    public void Dispose() {
      // Dispose only delegates to the subclass ShutDown.
      ShutDown();
    }

    protected MailAccount() {
      // An empty handler means StatusChanged always has a subscriber, so OnStatusChanged can
      // invoke it without a null check.
      StatusChanged = new EventHandler<EventArgs<string>>((obj, args) => {});

      _previousStatusMessage = string.Empty;
    }

    /// <summary>
    /// Logger and visual logger are shared by every mail account type and set once before first
    /// use.
    /// </summary>
    static MailAccount() {
      RLogger = LogManager.GetCurrentClassLogger();
      RVisualLogger = VisualLoggerFactory.GetLogger();
    }
  }
}
