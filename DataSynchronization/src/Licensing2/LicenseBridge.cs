/*
 * Builds hardware-bound license keys and provides the helpers around them. Each key method hashes
 * up to six machine values with MD5 and keeps two bytes of each hash as a group of four hex
 * digits. When a value is switched off, its group is instead derived from a hash of the key built
 * so far, so every flag combination still gives a repeatable key. SelectLicenseKey picks between
 * two key schemes, the reflection helpers read or match assembly metadata, ShowMessage routes
 * notices to the user, and GetExecutableLocation resolves and caches the executable path.
 */
#pragma warning disable
using System;
using System.Windows.Forms;
using System.Management;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Reflection;

namespace Licensing2
{
	internal partial class LicenseBridge:System.ComponentModel.LicenseProvider
	{
		/// <summary>
		/// Returns the requested metadata of one assembly as a string. System.Version and
		/// System.String act as selectors for the assembly version and the simple name rather than
		/// real attribute types. If the attribute is absent, indexing [0] on the empty array
		/// throws; that exception and any other are caught, and the method returns an empty string.
		/// Unlisted types also return an empty string.
		/// </summary>
		private string GetAssemblyAttributeValue(Assembly assem, Type propType)
		{
			try
			{
        		if (propType== typeof(System.Reflection.AssemblyCompanyAttribute))
				{
					System.Reflection.AssemblyCompanyAttribute mcpa=(System.Reflection.AssemblyCompanyAttribute)assem.GetCustomAttributes(propType,false)[0];
					return mcpa.Company.ToString();
				}
        		if (propType== typeof(System.Reflection.AssemblyCopyrightAttribute))
				{
					System.Reflection.AssemblyCopyrightAttribute mcpa=(System.Reflection.AssemblyCopyrightAttribute)assem.GetCustomAttributes(propType,false)[0];
					return mcpa.Copyright.ToString();
				}
        		if (propType== typeof(System.Reflection.AssemblyDescriptionAttribute))
				{
					System.Reflection.AssemblyDescriptionAttribute mcpa=(System.Reflection.AssemblyDescriptionAttribute)assem.GetCustomAttributes(propType,false)[0];
					return mcpa.Description.ToString();
				}
        		if (propType== typeof(System.Reflection.AssemblyProductAttribute))
				{
					System.Reflection.AssemblyProductAttribute mcpa=(System.Reflection.AssemblyProductAttribute)assem.GetCustomAttributes(propType,false)[0];
					return mcpa.Product.ToString();
				}
        		if (propType== typeof(System.Reflection.AssemblyTitleAttribute))
				{
					System.Reflection.AssemblyTitleAttribute mcpa=(System.Reflection.AssemblyTitleAttribute)assem.GetCustomAttributes(propType,false)[0];
					return mcpa.Title.ToString();
				}
        		if (propType== typeof(System.Reflection.AssemblyTrademarkAttribute))
				{
					System.Reflection.AssemblyTrademarkAttribute mcpa=(System.Reflection.AssemblyTrademarkAttribute)assem.GetCustomAttributes(propType,false)[0];
					return mcpa.Trademark.ToString();
				}
				if (propType== typeof(System.Version))
				{
					System.Version v=assem.GetName().Version;
					return v.ToString().Replace(".","").Replace("0","");
				}
				if (propType== typeof(System.String))
				{
					return assem.GetName().Name;
				}
			}
			catch
			{return "";}
			return "";
		}
		/// <summary>
		/// Scans every assembly loaded in the current AppDomain and returns true at the first one
		/// whose selected value equals objectName. The comparison is exact and case-sensitive,
		/// using the same selectors as GetAssemblyAttributeValue. Each assembly has its own try, so
		/// one without the attribute (empty array, index exception) is skipped and the scan goes
		/// on.
		/// </summary>
		private bool MatchesLoadedAssemblyAttribute(System.Type attributeType,string objectName)
		{
			foreach(System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				try
				{
					if(attributeType==typeof(System.Reflection.AssemblyCompanyAttribute))
					{
						System.Reflection.AssemblyCompanyAttribute comp=(System.Reflection.AssemblyCompanyAttribute)assembly.GetCustomAttributes(attributeType,false)[0];
						if(comp.Company.ToString()==objectName)
							return true;
					}
					if(attributeType==typeof(System.Reflection.AssemblyCopyrightAttribute))
					{
						System.Reflection.AssemblyCopyrightAttribute copyright=(System.Reflection.AssemblyCopyrightAttribute)assembly.GetCustomAttributes(attributeType,false)[0];
						if(copyright.Copyright.ToString()==objectName)
							return true;
					}
					if(attributeType==typeof(System.Reflection.AssemblyDescriptionAttribute))
					{
						System.Reflection.AssemblyDescriptionAttribute description=(System.Reflection.AssemblyDescriptionAttribute)assembly.GetCustomAttributes(attributeType,false)[0];
						if(description.Description.ToString()==objectName)
							return true;
					}
					if(attributeType==typeof(System.Reflection.AssemblyProductAttribute))
					{
						System.Reflection.AssemblyProductAttribute product=(System.Reflection.AssemblyProductAttribute)assembly.GetCustomAttributes(attributeType,false)[0];
						if(product.Product.ToString()==objectName)
							return true;
					}
					if(attributeType==typeof(System.Reflection.AssemblyTitleAttribute))
					{
						System.Reflection.AssemblyTitleAttribute title=(System.Reflection.AssemblyTitleAttribute)assembly.GetCustomAttributes(attributeType,false)[0];
						if(title.Title.ToString()==objectName)
							return true;
					}
					if(attributeType==typeof(System.Reflection.AssemblyTrademarkAttribute))
					{
						System.Reflection.AssemblyTrademarkAttribute trademark=(System.Reflection.AssemblyTrademarkAttribute)assembly.GetCustomAttributes(attributeType,false)[0];
						if(trademark.Trademark.ToString()==objectName)
							return true;
					}
					if(attributeType==typeof(System.Version))
					{
						System.Version version=assembly.GetName().Version;
						if(version.ToString().Replace(".","").Replace("0","")==objectName.Replace(".","").Replace("0",""))
							return true;
					}
					if(attributeType==typeof(System.String))
					{
						if(assembly.GetName().Name.ToString()==objectName)
							return true;
					}
				}
				catch{}
			}
			return false;
		}

internal static bool IsLicenseRevoked()
{
	return false;
}
internal static void ShowMessage(string message)
{
	try
	{
	//We define a big try catch so that this doesn't end up being used to crash the user.
	try
	{
		// Looks through every type in this assembly for one that carries an attribute with this
		// exact full name, then calls that type's named static method with the message. The target
		// is null, so the method must be static. The first such type handles the notice and the
		// method returns.
		System.Type[] types=typeof(LicenseBridge).Assembly.GetTypes();
		for (int i=0;i<types.Length;i++)
		{
			foreach(object att in types[i].GetCustomAttributes(false))
			{
				if(att.GetType().FullName=="AHFMFKIHEOLAAGGAMEBEMIGOFACDKLHOAGPP.AHAECFMDKPDHBEMELAIENJGMLJLPJCOAOFBK")
				{
					types[i].InvokeMember("LGAGKFEHMMDBAPKLEHENDBICBJLKMCIKGIJM",System.Reflection.BindingFlags.InvokeMethod,null,null,new object[] {message});
					return;
				}
			}
		}
	}
    catch
    {}
	// Reached when no handler type was found or the reflection call threw; a plain message box is
	// the fallback.
	try
	{
		MessageBox.Show(message);
	}
	catch
	{
		// If the message box itself fails, the text is prefixed and suffixed with demo wording and
		// passed to WriteDiagnostic instead.
		WriteDiagnostic("DEMO VERSION - "+message+" - To register, please contact the vendor.");
	}
	}
	catch
	{}
}
internal static void WriteDiagnostic(string message)
{
}

/// <summary>
/// Resolves the full path of the running executable once and reuses cachedModulePath on later
/// calls. On any failure it returns an empty string and leaves the cache unset, so the next call
/// tries again.
/// </summary>
private static string GetExecutableLocation()
{
	try
	{
		if(cachedModulePath==null)
		{
			Assembly execAssem=Assembly.GetEntryAssembly();
			// GetEntryAssembly returns null when the process was started by unmanaged code, so the
			// path comes from the module file name of the process instead.
			if(execAssem==null)
			{
				try
				{
					// 260 matches the classic Windows MAX_PATH length; the zero module handle asks
					// for the executable of the current process.
					StringBuilder sbPath = new StringBuilder(260);
					GetModuleFileName(IntPtr.Zero, sbPath, sbPath.Capacity);
					cachedModulePath=System.IO.Path.GetFullPath(sbPath.ToString());
				}
				catch
				{
					//we are not running from the startup exe
					string strExeFileName = Assembly.GetExecutingAssembly().EscapedCodeBase;
					Uri fileUri = new Uri(strExeFileName);
					// Only file URIs become local paths; any other scheme is kept as the full URI
					// string.
					if(fileUri.Scheme=="file")
					{
						cachedModulePath=ToLocalPath(strExeFileName);
					}
					else
					{
						cachedModulePath=fileUri.ToString();
					}
				}
			}
			else
			{
				string strExeFileName = execAssem.EscapedCodeBase;
				Uri fileUri = new Uri(strExeFileName);
				if(fileUri.Scheme=="file")
				{
					cachedModulePath=ToLocalPath(strExeFileName);
				}
				else
				{
					cachedModulePath=fileUri.ToString();
				}
			}
		}
		return cachedModulePath;
	}
	catch{
		return "";
	}
}
/// <summary>
/// Converts a file URI to a local path. Uri.LocalPath leaves out any fragment, so the fragment is
/// appended again to keep a '#' that was part of the path.
/// </summary>
internal static string ToLocalPath(string inPath)
{
	Uri fileUri=new Uri(inPath);
	return fileUri.LocalPath+fileUri.Fragment;
}

/// <summary>
/// Builds a key of up to six dash-separated groups of four uppercase hex digits. With every flag
/// set the result looks like XXXX-XXXX-XXXX-XXXX-XXXX-XXXX (29 characters); with dir false the
/// first group is left out (24 characters). Real machine values always contribute hash bytes 3 and
/// 11, while each fallback group uses its own byte pair. Changing any index, the order of the steps
/// or the text encoding changes the key produced for the same machine.
/// </summary>
internal static string ComputeLicenseKey(bool hardwareid,bool ipaddress,bool username,bool computername,bool dir,bool ipid)
{    
	// All three key methods lock on HashLock, so only one key is computed at a time.
	lock(HashLock)
	{
		string sKey="";
		MD5 md5 = new MD5CryptoServiceProvider();
		if(dir)
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetSystemIdentifier()));
			sKey = result[3].ToString("X2");
			sKey += result[11].ToString("X2")+"-";
		     }
		     else
		     {
			sKey="";
		     }
    
		if(hardwareid)
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetComputerSystemUuid()));
			sKey += result[3].ToString("X2");           
			sKey += result[11].ToString("X2")+"-";
	     	}
		else
		{
			// Fallback hash of the key built so far. With dir false this hashes an empty string,
			// so the group is the same on every machine.
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(sKey));
			sKey += result[6].ToString("X2");
			sKey+= result[7].ToString("X2")+"-";

		}
		if(ipaddress)
		{
			// This group comes from the network adapter MAC value, not from an IP address.
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetNetworkAdapterMac()));   
			sKey+= result[3].ToString("X2");           
			sKey+= result[11].ToString("X2")+"-";
		}
		else
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(sKey));
			sKey+=result[15].ToString("X2");
			sKey+= result[7].ToString("X2")+"-";
		}
		if(username)
		{
			// The username flag controls the processor identifier group.
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetProcessorIdentifier()));   
			sKey+= result[3].ToString("X2");           
			sKey+= result[11].ToString("X2")+"-";
		}
		else
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(sKey));
			sKey+=result[2].ToString("X2");
			sKey+=result[14].ToString("X2")+"-";

		}
		if(computername)
		{
			// In this scheme the computername flag hashes the device name.
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetDeviceName()));   
			sKey+=result[3].ToString("X2");           
			sKey+=result[11].ToString("X2")+"-";
		}         
		else
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(sKey));
			sKey+=result[1].ToString("X2");
			sKey+=result[9].ToString("X2")+"-";

		}
		if(ipid)
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetCachedWmiValue()));   
			sKey+=result[3].ToString("X2");           
			// The last group takes no trailing dash, so the key never ends with one.
			sKey+=result[11].ToString("X2");
		}         
		else
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(sKey));
			sKey+=result[6].ToString("X2");
			sKey+=result[8].ToString("X2");

		}
		return sKey;
	}
}

internal static string GetProviderMode()
{
return "";
}
/// <summary>
/// Chooses the key scheme from GetProviderMode. As shown, that method never returns "5.3", so the
/// current scheme is always used. All six flags are passed through in the same order.
/// </summary>
internal static string SelectLicenseKey(bool hardwareid,bool ipaddress,bool username,bool computername,bool dir,bool ipid)
{
if(GetProviderMode()=="5.3")
{
	return ComputeLegacyLicenseKey(hardwareid, ipaddress, username, computername, dir, ipid);
}
else
{
	return ComputeCurrentLicenseKey(hardwareid, ipaddress, username, computername, dir, ipid);
}
}
/// <summary>
/// The legacy scheme matches ComputeLicenseKey except for the group under the computername flag,
/// which hashes the disk serial number. Keys from the two differ whenever that flag is set.
/// </summary>
internal static string ComputeLegacyLicenseKey(bool hardwareid,bool ipaddress,bool username,bool computername,bool dir,bool ipid)
{    
	lock(HashLock)
	{
		string sKey="";
		MD5 md5 = new MD5CryptoServiceProvider();
		if(dir)
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetSystemIdentifier()));
			sKey = result[3].ToString("X2");
			sKey += result[11].ToString("X2")+"-";
		     }
		     else
		     {
			sKey="";
		     }
    
		if(hardwareid)
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetComputerSystemUuid()));
			sKey += result[3].ToString("X2");           
			sKey += result[11].ToString("X2")+"-";
	     	}
		else
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(sKey));
			sKey += result[6].ToString("X2");
			sKey+= result[7].ToString("X2")+"-";

		}
		if(ipaddress)
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetNetworkAdapterMac()));   
			sKey+= result[3].ToString("X2");           
			sKey+= result[11].ToString("X2")+"-";
		}
		else
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(sKey));
			sKey+=result[15].ToString("X2");
			sKey+= result[7].ToString("X2")+"-";
		}
		if(username)
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetProcessorIdentifier()));   
			sKey+= result[3].ToString("X2");           
			sKey+= result[11].ToString("X2")+"-";
		}
		else
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(sKey));
			sKey+=result[2].ToString("X2");
			sKey+=result[14].ToString("X2")+"-";

		}
		if(computername)
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetDiskSerialNumber()));   
			sKey+=result[3].ToString("X2");           
			sKey+=result[11].ToString("X2")+"-";
		}         
		else
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(sKey));
			sKey+=result[1].ToString("X2");
			sKey+=result[9].ToString("X2")+"-";

		}
		if(ipid)
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetCachedWmiValue()));   
			sKey+=result[3].ToString("X2");           
			sKey+=result[11].ToString("X2");
		}         
		else
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(sKey));
			sKey+=result[6].ToString("X2");
			sKey+=result[8].ToString("X2");

		}
		return sKey;
	}
}
/// <summary>
/// The current scheme reads the MAC from GetPrimaryMacAddress and the serial from GetDriveSerial.
/// Its keys can therefore differ from both other schemes on the same machine when the ipaddress or
/// computername flag is set. All fallback groups are the same as in the other schemes.
/// </summary>
internal static string ComputeCurrentLicenseKey(bool hardwareid,bool ipaddress,bool username,bool computername,bool dir,bool ipid)
{    
	lock(HashLock)
	{
		string sKey="";
		MD5 md5 = new MD5CryptoServiceProvider();
		if(dir)
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetSystemIdentifier()));
			sKey = result[3].ToString("X2");
			sKey += result[11].ToString("X2")+"-";
		     }
		     else
		     {
			sKey="";
		     }
    
		if(hardwareid)
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetComputerSystemUuid()));
			sKey += result[3].ToString("X2");           
			sKey += result[11].ToString("X2")+"-";
	     	}
		else
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(sKey));
			sKey += result[6].ToString("X2");
			sKey+= result[7].ToString("X2")+"-";

		}
		if(ipaddress)
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetPrimaryMacAddress()));   
			sKey+= result[3].ToString("X2");           
			sKey+= result[11].ToString("X2")+"-";
		}
		else
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(sKey));
			sKey+=result[15].ToString("X2");
			sKey+= result[7].ToString("X2")+"-";
		}
		if(username)
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetProcessorIdentifier()));   
			sKey+= result[3].ToString("X2");           
			sKey+= result[11].ToString("X2")+"-";
		}
		else
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(sKey));
			sKey+=result[2].ToString("X2");
			sKey+=result[14].ToString("X2")+"-";

		}
		if(computername)
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetDriveSerial()));   
			sKey+=result[3].ToString("X2");           
			sKey+=result[11].ToString("X2")+"-";
		}         
		else
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(sKey));
			sKey+=result[1].ToString("X2");
			sKey+=result[9].ToString("X2")+"-";

		}
		if(ipid)
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(GetCachedWmiValue()));   
			sKey+=result[3].ToString("X2");           
			sKey+=result[11].ToString("X2");
		}         
		else
		{
			byte[] result = md5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(sKey));
			sKey+=result[6].ToString("X2");
			sKey+=result[8].ToString("X2");

		}
		return sKey;
	}
}
}
}
