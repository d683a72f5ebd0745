using gwconnect2.Licensing;
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.Remoting.Messaging;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Discovery;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace gwconnect2.Licensing
{
	internal partial class ActivationLicenseProvider : LicenseProvider
	{
		internal partial class ActivationServiceClient : SoapHttpClientProtocol
		{
			public event exdlh0ufc9pJqAyL62 ActivateCompleted
			{
				add
				{
					exdlh0ufc9pJqAyL62 current = elepZ2X465;
					exdlh0ufc9pJqAyL62 previous;
					do
					{
						previous = current;
						exdlh0ufc9pJqAyL62 combined = (exdlh0ufc9pJqAyL62)Delegate.Combine(previous, value);
						current = Interlocked.CompareExchange(ref elepZ2X465, combined, previous);
					}
					while ((object)current != previous);
				}
				remove
				{
					exdlh0ufc9pJqAyL62 current = elepZ2X465;
					exdlh0ufc9pJqAyL62 previous;
					do
					{
						previous = current;
						exdlh0ufc9pJqAyL62 combined = (exdlh0ufc9pJqAyL62)Delegate.Remove(previous, value);
						current = Interlocked.CompareExchange(ref elepZ2X465, combined, previous);
					}
					while ((object)current != previous);
				}
			}

			static ActivationServiceClient()
			{
				string publicKeyToken = Convert.ToBase64String(typeof(ActivationServiceClient).Assembly.GetName().GetPublicKeyToken());
				if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(publicKeyToken, "1mEnvXpKNMkQXdoZ/g3B1rbwphE+5F3jtgTT0oqKIns=") == "1mEnvXpKNMkQXdoZ/g3B1rbwphE+5F3jtgTT0oqKIns=")
				{
					return;
				}
				while (true)
				{
					eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
				}
			}

			[SoapDocumentMethod("http://tempuri.org/Activate", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped, RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
			[return: XmlElement(DataType = "base64Binary")]
			public byte[] Activate([XmlElement(DataType = "base64Binary")] byte[] license)
			{
				object[] results = Invoke("Activate", new object[1]
				{
					license
				});
				return (byte[])results[0];
			}

			public IAsyncResult BeginActivate(byte[] license, AsyncCallback callback, object asyncState)
			{
				return BeginInvoke("Activate", new object[1]
				{
					license
				}, callback, asyncState);
			}

			public byte[] EndActivate(IAsyncResult asyncResult)
			{
				object[] results = EndInvoke(asyncResult);
				return (byte[])results[0];
			}

			public void ActivateAsync(byte[] license)
			{
				ActivateAsync(license, null);
			}

			public void ActivateAsync(byte[] license, object userState)
			{
				if (eQdp1JfjKr == null)
				{
					eQdp1JfjKr = OnActivateOperationCompleted;
				}
				InvokeAsync("Activate", new object[1]
				{
					license
				}, eQdp1JfjKr, userState);
			}

			private void OnActivateOperationCompleted(object arg)
			{
				if (elepZ2X465 != null)
				{
					InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
					elepZ2X465(this, new ActivateCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
				}
			}

			public new void CancelAsync(object userState)
			{
				base.CancelAsync(userState);
			}
		}

		[GeneratedCode("wsdl", "2.0.50727.42")]
		[DesignerCategory("code")]
		[DebuggerStepThrough]
		internal class ActivateCompletedEventArgs : AsyncCompletedEventArgs
		{
			private object[] results;

			internal ActivateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
			{
				d.SLV0fFIsptsZtjvFft17();
				this.results = results;
			}

			public byte[] Result
			{
				get
				{
					base.RaiseExceptionIfNecessary();
					return (byte[])results[0];
				}
			}

			static ActivateCompletedEventArgs()
			{
				string publicKeyToken = Convert.ToBase64String(typeof(ActivateCompletedEventArgs).Assembly.GetName().GetPublicKeyToken());
				if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(publicKeyToken, "XUDDekgrwBOv8PhiGZTR5k4M9hwloslDper96VfZ3mg=") == "XUDDekgrwBOv8PhiGZTR5k4M9hwloslDper96VfZ3mg=")
				{
					return;
				}
				while (true)
				{
					eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
				}
			}
		}

		private class SessionCheck
		{
			internal static SessionCheck Current;

			internal Timer CheckTimer;

			private ulong sessionId;

			private byte[] sessionData;

			private int timeoutSeconds;

			private string serviceUrl;

			private DateTime lastConfirmed;

			private Guid clientId;

			private int checkInterval;

			private eylgxysE3ryIvse98r license;

			private static void OnSessionLost(eylgxysE3ryIvse98r e)
			{
				if (e.eOsQyMaXSA)
				{
					string message = e.edqQYaTcPC;
					if (e.eKUQ50EbSe)
					{
						DelayedExit.ExitTimer = new Timer(new DelayedExit().OnExitTimer, null, 90000, 30000);
						try
						{
							elgZBu2a3j(Process.GetCurrentProcess().MainWindowHandle, false);
						}
						catch
						{
						}
					}
					ShowMessage(message);
				}
				if (!e.eKUQ50EbSe)
				{
					return;
				}
				try
				{
					e9JZ8ljv2t(elCZPnoTiS(), 1);
				}
				catch
				{
				}
			}

			public SessionCheck(ulong sessionId, byte[] sessionData, Guid clientId, int timeoutSeconds, string serviceUrl, int checkInterval, eylgxysE3ryIvse98r license)
			{
				d.SLV0fFIsptsZtjvFft17();
				this.sessionId = sessionId;
				this.sessionData = sessionData;
				this.clientId = clientId;
				this.timeoutSeconds = timeoutSeconds;
				this.serviceUrl = serviceUrl;
				this.checkInterval = checkInterval;
				this.license = license;
				lastConfirmed = DateTime.Now;
			}

			public void Stop()
			{
				if (CheckTimer != null)
				{
					CheckTimer.Dispose();
				}
				Current = null;
			}

			internal void Check(object timerState)
			{
				if ((DateTime.Now - lastConfirmed).TotalSeconds > timeoutSeconds)
				{
					if (IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().IHDFHFIGEGOHOHJEPJDBJPJPECGCHLGKKMLM() == IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.GDMHPLOKOMCOFONNMCAOCHOJEIKPFFBLDDOI.Running)
					{
						IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().HBKJPDKEMIGGOHDDPFKEFCKDBAGCEPFELEDE(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ.SessionLost);
					}
					if (IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().IHDFHFIGEGOHOHJEPJDBJPJPECGCHLGKKMLM() == IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.GDMHPLOKOMCOFONNMCAOCHOJEIKPFFBLDDOI.Starting)
					{
						IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().HNLBBCFHAAEPHHHKOEHDDFGDIKDMKBKAFPAI(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ.SessionLost);
					}
					Stop();
					IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.BDKDCLADGMMCCJMKIJNLFCPOAHPNBFEEONJK();
					OnSessionLost(license);
					return;
				}
				try
				{
					byte[] idBytes = BitConverter.GetBytes(sessionId);
					RandomNumberGenerator random = RandomNumberGenerator.Create();
					byte[] challenge = new byte[8];
					random.GetBytes(challenge);
					byte[] request = new byte[33 + sessionData.Length];
					request[0] = 1;
					Array.Copy(idBytes, 0, request, 1, 8);
					Array.Copy(challenge, 0, request, 9, 8);
					Array.Copy(clientId.ToByteArray(), 0, request, 17, 16);
					Array.Copy(sessionData, 0, request, 33, sessionData.Length);
					ePh30f0gPaK3WuqM11 client = new ePh30f0gPaK3WuqM11(serviceUrl);
					byte[] response = client.eshQAwgLJ3(request);
					if (response != null && response.Length >= 8)
					{
						byte[] decrypted = new byte[0];
						RijndaelManaged rijndaelManaged = new RijndaelManaged();
						rijndaelManaged.Mode = CipherMode.CBC;
						ICryptoTransform transform = rijndaelManaged.CreateDecryptor(ea4OgQqEqa, eJoO6Dx5Uu);
						MemoryStream memoryStream = new MemoryStream();
						CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
						cryptoStream.Write(response, 0, response.Length);
						cryptoStream.FlushFinalBlock();
						decrypted = memoryStream.ToArray();
						memoryStream.Close();
						cryptoStream.Close();
						if (decrypted != null && decrypted.Length == 8 && eeOESDqZx(decrypted, challenge, 0, 0, 8))
						{
							lastConfirmed = DateTime.Now;
						}
					}
				}
				catch
				{
				}
			}
			static SessionCheck()
			{
				string publicKeyToken = Convert.ToBase64String(typeof(ActivationLicenseProvider.SessionCheck).Assembly.GetName().GetPublicKeyToken());
				if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(publicKeyToken, "db4Rixo3M52JzK1KaT9BS1TD2evXOc47roy7byuz03k=") == "db4Rixo3M52JzK1KaT9BS1TD2evXOc47roy7byuz03k=")
				{
					d.SLV0fFIsptsZtjvFft17();
					return;
				}
				while (true)
				{
					eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
				}
			}
		}

		private class ExpiryCheck
		{
			internal static ExpiryCheck Current;

			internal Timer ExpiryTimer;

			private eylgxysE3ryIvse98r license;

			private Assembly assembly;

			public ExpiryCheck(eylgxysE3ryIvse98r license, Assembly assembly)
			{
				d.SLV0fFIsptsZtjvFft17();
				this.assembly = assembly;
				this.license = license;
			}

			public void Stop()
			{
				if (ExpiryTimer != null)
				{
					ExpiryTimer.Dispose();
				}
				Current = null;
			}

			internal void OnExpired(object timerState)
			{
				try
				{
					ExpiryTimer.Dispose();
				}
				catch
				{
				}
				try
				{
					if (license != null && license.eNthCs5PFX)
					{
						IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().FHOENKMDFKBMEICGDAMCHGGCFAPHBIPHDJAN(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ.Expired);
					}
					else
					{
						IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().FHOENKMDFKBMEICGDAMCHGGCFAPHBIPHDJAN(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ.Invalid);
					}
					if (IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().IHDFHFIGEGOHOHJEPJDBJPJPECGCHLGKKMLM() == IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.GDMHPLOKOMCOFONNMCAOCHOJEIKPFFBLDDOI.Running)
					{
						IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().HBKJPDKEMIGGOHDDPFKEFCKDBAGCEPFELEDE(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().FJDCFMKGDFEBIJACHKHANJOBGNLEDIHOJGAO());
					}
					if (IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().IHDFHFIGEGOHOHJEPJDBJPJPECGCHLGKKMLM() == IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.GDMHPLOKOMCOFONNMCAOCHOJEIKPFFBLDDOI.Starting)
					{
						IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().HNLBBCFHAAEPHHHKOEHDDFGDIKDMKBKAFPAI(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().FJDCFMKGDFEBIJACHKHANJOBGNLEDIHOJGAO());
					}
					if (license.eekQN9rCIw)
					{
						DelayedExit.ExitTimer = new Timer(new DelayedExit().OnExitTimer, null, 90000, 30000);
						if (license.eKUQ50EbSe)
						{
							try
							{
								elgZBu2a3j(Process.GetCurrentProcess().MainWindowHandle, false);
							}
							catch
							{
							}
						}
						string message = license.eYYQvRKtyw;
						ShowMessage(message);
					}
					if (!license.eKUQ50EbSe)
					{
						return;
					}
					try
					{
						e9JZ8ljv2t(elCZPnoTiS(), 1);
					}
					catch
					{
					}
				}
				catch
				{
				}
			}

			static ExpiryCheck()
			{
				string publicKeyToken = Convert.ToBase64String(typeof(ActivationLicenseProvider.ExpiryCheck).Assembly.GetName().GetPublicKeyToken());
				if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(publicKeyToken, "6LF5eOGESef9if3HqMJ7iHCkQG6qdkgqCV5ob0tjBbo=") == "6LF5eOGESef9if3HqMJ7iHCkQG6qdkgqCV5ob0tjBbo=")
				{
					d.SLV0fFIsptsZtjvFft17();
					return;
				}
				while (true)
				{
					eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
				}
			}
		}

		private class DelayedExit
		{
			internal static Timer ExitTimer;

			public DelayedExit()
			{
				d.SLV0fFIsptsZtjvFft17();
			}

			internal void OnExitTimer(object timerState)
			{
				ExitTimer.Dispose();
				try
				{
					e9JZ8ljv2t(elCZPnoTiS(), 1);
				}
				catch
				{
				}
			}

			static DelayedExit()
			{
				string publicKeyToken = Convert.ToBase64String(typeof(ActivationLicenseProvider.DelayedExit).Assembly.GetName().GetPublicKeyToken());
				if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(publicKeyToken, "0n5Lr/yj/fl5iWDd3Dxa3qL4mkh6tbtywyk2ceg/B5I=") == "0n5Lr/yj/fl5iWDd3Dxa3qL4mkh6tbtywyk2ceg/B5I=")
				{
					return;
				}
				while (true)
				{
					eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
				}
			}
		}

		private partial class ValidationCheck
		{
			internal static ValidationCheck Current;

			internal Timer CheckTimer;

			internal int firstCounter;

			internal int secondCounter;

			private eylgxysE3ryIvse98r license;

			private e9rQjEaTv34tjv67TN validator;

			private Type licensedType;

			private byte[] keyData = new byte[0];

			private byte[] checkData = new byte[0];

			public ValidationCheck(eylgxysE3ryIvse98r license, e9rQjEaTv34tjv67TN validator, Type licensedType, byte[] keyData, byte[] checkData)
			{
				d.SLV0fFIsptsZtjvFft17();
				this.license = license;
				this.validator = validator;
				this.licensedType = licensedType;
				this.keyData = keyData;
				this.checkData = checkData;
			}

			public void Stop()
			{
				if (CheckTimer != null)
				{
					CheckTimer.Dispose();
				}
				Current = null;
			}
		}
	}
}
