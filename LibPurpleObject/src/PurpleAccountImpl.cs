using System;
using System.Runtime.InteropServices;
using System.Security;
using NLog;

namespace LibPurpleObject
{
  public class PurpleAccountImpl : PurpleObject
  {
    private static object _locker = new object();
    private PurpleAccountInfo _accountInfo;
    private PurpleSavedStatusImpl _purpleSavedStatus;

    public PurpleAccountImpl(IntPtr obj)
      : base(obj)
    {
      _accountInfo = new PurpleAccountInfo(obj);
      Init();
    }

    protected virtual void Init()
    {
      _purpleSavedStatus = CreateStatus(PurpleStatusPrimitive.PURPLE_STATUS_OFFLINE);
    }

    #region equals

    /// <summary>
    /// true if obj can be converted to PurpleAccountImpl, and current object points to expected
    /// </summary>
    public override bool Equals(object obj)
    {
      var acc = obj as PurpleAccountImpl;
      var retVal = false;
      if (acc != null && (IntPtr)acc.CurrentObject == CurrentObject)
      {
        retVal = true;
      }
      return retVal;
    }

    public override int GetHashCode()
    {
      return CurrentObject.GetHashCode();
    }

    #endregion

    #region login/logout

    public virtual void CreateAccount(string loggin, string protocol)
    {
      var logginPtr = StringToPtr(loggin);
      var protPtr = StringToPtr(protocol);
      CurrentObject = ImportFunctions.purple_account_new(logginPtr, protPtr );
      Marshal.FreeHGlobal(logginPtr);
      Marshal.FreeHGlobal(protPtr);
      _accountInfo = new PurpleAccountInfo(CurrentObject);
    }

    public virtual void Login(string password, string server, int port)
    {
      var strPassPtr = StringToPtr(password);
      ImportFunctions.purple_account_set_password(CurrentObject, strPassPtr);
      ImportFunctions.purple_account_set_remember_password(CurrentObject, true);
      Marshal.FreeHGlobal(strPassPtr);

      var strPortPtr = StringToPtr("Port");
      var strServPtr = StringToPtr("Server");
      var strServe = StringToPtr(server);
      ImportFunctions.purple_account_set_int(CurrentObject, strPortPtr, port);
      ImportFunctions.purple_account_set_string(CurrentObject, strServPtr, strServe);

      Marshal.FreeHGlobal(strPortPtr);
      Marshal.FreeHGlobal(strServPtr);
      Marshal.FreeHGlobal(strServe);

      AccountEnable = true;
    }

    #endregion

    #region options

    //access from lib code

    public virtual void SetStringOptions(string param, string value)
    {
      var tempLoggin = StringToPtr(param);
      var tempDomain = StringToPtr(value);
      ImportFunctions.purple_account_set_string(CurrentObject, tempLoggin, tempDomain);
      Marshal.FreeHGlobal(tempLoggin);
      Marshal.FreeHGlobal(tempDomain);
    }

    public virtual void SetBoolOptions(string param, bool value)
    {
      var tempLoggin = StringToPtr(param);
      ImportFunctions.purple_account_set_bool(CurrentObject, tempLoggin, value);
      Marshal.FreeHGlobal(tempLoggin);
    }

    public virtual bool AccountEnable
    {
      get
      {
        lock (_locker)
        {
          return ImportFunctions.purple_account_get_enabled(CurrentObject, PurpleCore.GetUI);
        }
      }
      set
      {
        lock (_locker)
        {
          ImportFunctions.purple_account_set_enabled(CurrentObject, PurpleCore.GetUI, value);
        }
      }
    }

    public virtual PurpleStatusPrimitive Status
    {
      get { return _purpleSavedStatus.Status; }
      set
      {
        _purpleSavedStatus.Status = value;
        ImportFunctions.purple_savedstatus_activate_for_account(_purpleSavedStatus.CurrentObject, CurrentObject);
      }
    }

    /// <summary>
    /// not supported by all protocol, this tells purple how you identify yourself to the server
    /// </summary>
    public virtual void SetAlias(string alias)
    {
      var aliasPtr = StringToPtr(alias);
      ImportFunctions.purple_account_set_alias(CurrentObject, aliasPtr);
      Marshal.FreeHGlobal(aliasPtr);
    }

    public virtual void SetLogin(string login)
    {
      var loginPtr = StringToPtr(login);
      ImportFunctions.purple_account_set_username(CurrentObject, loginPtr);
      Marshal.FreeHGlobal(loginPtr);
    }

    public virtual void SetDomain(string domain)
    {
      var domainPtr = StringToPtr(domain);
      var domainFieldPtr = StringToPtr("domain");
      ImportFunctions.purple_account_set_string(CurrentObject, domainFieldPtr, domainPtr);
      Marshal.FreeHGlobal(domainPtr);
      Marshal.FreeHGlobal(domainFieldPtr);
    }

    public virtual void SetPort(int port)
    {
      var portFieldPtr = StringToPtr("port");
      ImportFunctions.purple_account_set_int(CurrentObject, portFieldPtr, port);
      Marshal.FreeHGlobal(portFieldPtr);
    }

    public virtual void SetPassword(string password)
    {
      var passwordPtr = StringToPtr(password);
      ImportFunctions.purple_account_set_password(CurrentObject, passwordPtr);
      Marshal.FreeHGlobal(passwordPtr);
    }

    public virtual PurpleAccountInfo AccountInfo
    {
      get { return _accountInfo; }
    }

    private PurpleSavedStatusImpl CreateStatus(PurpleStatusPrimitive status)
    {
      var st = ImportFunctions.purple_savedstatus_new(IntPtr.Zero, status);
      return new PurpleSavedStatusImpl(st);
    }

    public virtual void CallUpdateBuddy()
    {
      ImportFunctions.UpdateBuddy(CurrentObject);
    }

    public virtual bool IsConnected
    {
      get { return ImportFunctions.purple_account_is_connected(CurrentObject); }
    }

    public virtual bool IsConnecting
    {
      get { return ImportFunctions.purple_account_is_connecting(CurrentObject); }
    }

    public virtual bool IsDisconnected
    {
      get { return ImportFunctions.purple_account_is_disconnected(CurrentObject); }
    }

    public virtual bool IsDisconnectedNotFatal(int error)
    {
      return ImportFunctions.purple_connection_error_is_fatal(error);
    }

    public virtual void SetProxy(PurpleProxyInfoImpl proxy)
    {
      ImportFunctions.purple_account_set_proxy_info(CurrentObject, proxy.CurrentObject);
    }

    public virtual PurpleConnectionError GetError
    {
      get { return ImportFunctions.GetError(CurrentObject);}
    }

    #endregion

    public virtual PurpleProxyInfoImpl GetProxyInfo()
    {
      var ret = ImportFunctions.purple_proxy_get_setup( CurrentObject );
      PurpleProxyInfoImpl proxyInfo = new PurpleProxyInfoImpl( ret );
      return proxyInfo;
    }
  }
}
