using System;
using System.Runtime.InteropServices;

namespace LibPurpleObject
{
	public class PurpleProxyInfoImpl : PurpleObject
	{
		public PurpleProxyInfoImpl(IntPtr proxy)
			: base(proxy)
		{ }
		//#####################################################
		public PurpleProxyType ProxyType
		{
			get
			{
				return ImportFunctions.purple_proxy_info_get_type(CurrentObject);
			}
			set
			{
				ImportFunctions.purple_proxy_info_set_type(CurrentObject, value);
			}
		}
		//#####################################################
		public string Host
		{
			get
			{
				IntPtr host = ImportFunctions.purple_proxy_info_get_host(CurrentObject);
				return PtrToString(host); 
			}
			set
			{
				IntPtr host = StringToPtr(value);
				ImportFunctions.purple_proxy_info_set_host(CurrentObject, host);
				Marshal.FreeHGlobal(host);
			}
		}
		//#####################################################
		public int Port
		{
			get
			{
			    return ImportFunctions.purple_proxy_info_get_port(CurrentObject);
			}
			set
			{
				ImportFunctions.purple_proxy_info_set_port(CurrentObject, value);
			}
		}
		//#####################################################
		public string UserName
		{
			get
			{
				IntPtr userName = ImportFunctions.purple_proxy_info_get_username(CurrentObject);
				return PtrToString(userName);
			}
			set
			{
				IntPtr user = StringToPtr(value);
				ImportFunctions.purple_proxy_info_set_username(CurrentObject, user);
				Marshal.FreeHGlobal(user);
			}
		}
		//#####################################################
		public string Password
		{
			get
			{
				IntPtr password = ImportFunctions.purple_proxy_info_get_password(CurrentObject);
				return PtrToString(password); 
			}
			set
			{
				IntPtr password = StringToPtr(value);
				ImportFunctions.purple_proxy_info_set_password(CurrentObject, password);
				Marshal.FreeHGlobal(password);
			}
		}
	    //#####################################################
	}
}
