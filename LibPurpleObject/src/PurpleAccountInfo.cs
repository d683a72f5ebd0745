using System;
using System.Runtime.InteropServices;
using NLog.Fluent;

namespace LibPurpleObject
{
  public class PurpleAccountInfo
  {
    #region fields

    private readonly IntPtr _purpleAccount;

    #endregion

    public PurpleAccountInfo(IntPtr account)
    {
      _purpleAccount = account;
    }

    /// <summary>
    /// return the Username for the account
    /// </summary>
    public virtual string UserName
    {
      get
      {
        var value = Marshal.PtrToStringAnsi( ImportFunctions.purple_account_get_username ( _purpleAccount) );
        return value;
      }
    }

    /// <summary>
    /// Server we logon on
    /// </summary>
    public virtual string Server
    {
      get
      {
        var serverPtr = ImportFunctions.purple_account_get_string( _purpleAccount, Marshal.StringToCoTaskMemAnsi ( "server" ), Marshal.StringToCoTaskMemAnsi ( "default" ) );
        return Marshal.PtrToStringAnsi ( serverPtr );
      }
    }

    public virtual int Port
    {
      get { return ImportFunctions.purple_account_get_int( _purpleAccount, Marshal.StringToCoTaskMemAnsi ( "port" ), 0 ); }
    }

    public virtual string DisplayName
    {
      get
      {
        var conPtr = ImportFunctions.purple_account_get_connection(_purpleAccount);
        var connection = new PurpleConnection(conPtr);
        return connection.DisplayName;
      }
    }

    public virtual string Alias
    {
      get
      {
        var name = ImportFunctions.purple_account_get_alias(_purpleAccount);
        return Marshal.PtrToStringAnsi(name);
      }
    }

    public virtual string Protocol
    {
      get
      {
        var protocolPtr = ImportFunctions.purple_account_get_protocol_id(_purpleAccount);
        return Marshal.PtrToStringAnsi(protocolPtr);
      }
    }
  }
}
