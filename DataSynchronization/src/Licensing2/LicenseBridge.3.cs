using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Licensing2
{
	internal partial class LicenseBridge : LicenseProvider
	{
		internal partial class ActivationClient : SoapHttpClientProtocol
		{
			static ActivationClient()
			{
				if (Licensing.LicenseHelpers.EncryptString(Convert.ToBase64String(Type.GetTypeFromHandle(MetadataTokens.ModuleHandleHolder.GetTypeHandleByToken(33554478)).Assembly.GetName().GetPublicKeyToken()), "") != "qCzCNZxJXKIvBNH2gWVLgV7ykqxLJxfwQyUMOHfYMKM=")
				{
					for (;;)
					{
						Licensing.LicenseHelpers.HaltOnTamper();
					}
				}
			}

			public event ActivateCompletedHandler ActivateCompleted
			{
				add
				{
					ActivateCompletedHandler current = activateCompleted;
					ActivateCompletedHandler previous;
					do
					{
						previous = current;
						ActivateCompletedHandler combined = (ActivateCompletedHandler)Delegate.Combine(previous, value);
						current = Interlocked.CompareExchange(ref activateCompleted, combined, previous);
					}
					while (current != previous);
				}
				remove
				{
					ActivateCompletedHandler current = activateCompleted;
					ActivateCompletedHandler previous;
					do
					{
						previous = current;
						ActivateCompletedHandler reduced = (ActivateCompletedHandler)Delegate.Remove(previous, value);
						current = Interlocked.CompareExchange(ref activateCompleted, reduced, previous);
					}
					while (current != previous);
				}
			}

			[return: XmlElement(DataType = "base64Binary")]
			[SoapDocumentMethod("http://tempuri.org/Activate", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
			public byte[] Activate([XmlElement(DataType = "base64Binary")] byte[] license)
			{
				object[] array = Invoke(Licensing.LicenseHelpers.GetString(13346), new object[]
				{
					license
				});
				return (byte[])array[0];
			}

			public IAsyncResult BeginActivate(byte[] license, AsyncCallback callback, object asyncState)
			{
				return BeginInvoke(Licensing.LicenseHelpers.GetString(13366), new object[]
				{
					license
				}, callback, asyncState);
			}

			public byte[] EndActivate(IAsyncResult asyncResult)
			{
				object[] array = EndInvoke(asyncResult);
				return (byte[])array[0];
			}

			public void ActivateAsync(byte[] license)
			{
				ActivateAsync(license, null);
			}

			public void ActivateAsync(byte[] license, object userState)
			{
				if (activateOperationCompleted == null)
				{
					activateOperationCompleted = OnActivateOperationCompleted;
				}
				InvokeAsync(Licensing.LicenseHelpers.GetString(13386), new object[]
				{
					license
				}, activateOperationCompleted, userState);
			}

			private void OnActivateOperationCompleted(object arg)
			{
				if (activateCompleted != null)
				{
					InvokeCompletedEventArgs invokeCompletedEventArgs = (InvokeCompletedEventArgs)arg;
					activateCompleted(this, new ActivateCompletedEventArgs(invokeCompletedEventArgs.Results, invokeCompletedEventArgs.Error, invokeCompletedEventArgs.Cancelled, invokeCompletedEventArgs.UserState));
				}
			}

			public void CancelActivate(object userState)
			{
				CancelAsync(userState);
			}
		}

		[DesignerCategory("code")]
		[DebuggerStepThrough]
		[GeneratedCode("wsdl", "2.0.50727.42")]
		internal class ActivateCompletedEventArgs : AsyncCompletedEventArgs
		{
			internal ActivateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState)
			{
				InitStub.EnsureInitialized();
				this.results = results;
			}

			public byte[] Result
			{
				get
				{
					RaiseExceptionIfNecessary();
					return (byte[])results[0];
				}
			}

			static ActivateCompletedEventArgs()
			{
				if (Licensing.LicenseHelpers.EncryptString(Convert.ToBase64String(Type.GetTypeFromHandle(MetadataTokens.ModuleHandleHolder.GetTypeHandleByToken(33554480)).Assembly.GetName().GetPublicKeyToken()), "") != "7zlwviDwpjArEHpWwSrO6z/seHxdTfXHCNmTCPjMbtc=")
				{
					for (;;)
					{
						Licensing.LicenseHelpers.HaltOnTamper();
					}
				}
			}

			private object[] results;
		}

		private class LicenseValidator
		{
			private static void ApplyOptions(LicenseOptions options)
			{
				if (options.ShowExpiryMessage)
				{
					string message = options.ExpiryMessage;
					if (options.ExitApplication)
					{
						ReminderTimer.timer = new Timer(new ReminderTimer().OnTick, null, 90000, 30000);
						try
						{
							EnableWindow(Process.GetCurrentProcess().MainWindowHandle, false);
						}
						catch
						{
						}
					}
					ShowMessage(message);
				}
				if (options.ExitApplication)
				{
					try
					{
						TerminateProcess(GetCurrentProcess(), 1);
					}
					catch
					{
					}
				}
			}

			public LicenseValidator(ulong productId, byte[] licenseKey, Guid machineId, int graceSeconds, string cipherKey, int version, LicenseOptions options)
			{
				InitStub.EnsureInitialized();
				this.productId = productId;
				this.licenseKey = licenseKey;
				this.machineId = machineId;
				this.graceSeconds = graceSeconds;
				this.cipherKey = cipherKey;
				this.version = version;
				this.options = options;
				lastCheck = DateTime.Now;
			}

			public void StopTimer()
			{
				if (expiryTimer != null)
				{
					expiryTimer.Dispose();
				}
				instance = null;
			}

			internal void CheckExpiry(object state)
			{
				if ((DateTime.Now - lastCheck).TotalSeconds > graceSeconds)
				{
					if (ProtectionHost.ServiceLocator.GetInstance().GetStatus() == ProtectionHost.StatusKind.Evaluation)
					{
						ProtectionHost.ServiceLocator.GetInstance().NotifyEvaluation(ProtectionHost.ActionKind.ValidationExpired);
					}
					if (ProtectionHost.ServiceLocator.GetInstance().GetStatus() == ProtectionHost.StatusKind.Registered)
					{
						ProtectionHost.ServiceLocator.GetInstance().NotifyRegistered(ProtectionHost.ActionKind.ValidationExpired);
					}
					StopTimer();
					ProtectionHost.ServiceLocator.Reset();
					ApplyOptions(options);
					return;
				}
				try
				{
					byte[] bytes = BitConverter.GetBytes(productId);
					byte[] array = new byte[8];
					using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
					{
						rng.GetBytes(array);
					}
					byte[] array2 = new byte[33 + licenseKey.Length];
					array2[0] = 1;
					Array.Copy(bytes, 0, array2, 1, 8);
					Array.Copy(array, 0, array2, 9, 8);
					Array.Copy(machineId.ToByteArray(), 0, array2, 17, 16);
					Array.Copy(licenseKey, 0, array2, 33, licenseKey.Length);
					byte[] result = new HashComputer(cipherKey).Compute(array2);
					if (result != null && result.Length >= 8)
					{
						byte[] array3 = new byte[0];
						RijndaelManaged rijndaelManaged = new RijndaelManaged();
						rijndaelManaged.Mode = CipherMode.CBC;
						ICryptoTransform transform = rijndaelManaged.CreateDecryptor(ResponseKey, ResponseIv);
						MemoryStream memoryStream = new MemoryStream();
						CryptoStream cryptoStream = new CryptoStream(memoryStream, transform, CryptoStreamMode.Write);
						cryptoStream.Write(result, 0, result.Length);
						cryptoStream.FlushFinalBlock();
						array3 = memoryStream.ToArray();
						memoryStream.Close();
						cryptoStream.Close();
						if (array3 != null && array3.Length == 8 && CompareBytes(array3, array, 0, 0, 8))
						{
							lastCheck = DateTime.Now;
						}
					}
				}
				catch
				{
				}
			}

			static LicenseValidator()
			{
				if (Licensing.LicenseHelpers.EncryptString(Convert.ToBase64String(Type.GetTypeFromHandle(MetadataTokens.ModuleHandleHolder.GetTypeHandleByToken(33554482)).Assembly.GetName().GetPublicKeyToken()), "vv\u0097\r\nfa\u0097a1u") != "tJFFOj6qsY3G7XWy685sD1La54Lx0wTGOO4f8aijv5o=")
				{
					for (;;)
					{
						Licensing.LicenseHelpers.HaltOnTamper();
					}
				}
				InitStub.EnsureInitialized();
			}

			internal static LicenseValidator instance;

			internal Timer expiryTimer;

			private ulong productId;

			private byte[] licenseKey;

			private int graceSeconds;

			private string cipherKey;

			private DateTime lastCheck;

			private Guid machineId;

			private int version;

			private LicenseOptions options;
		}

		private class LicenseRefreshTimer
		{
			public LicenseRefreshTimer(LicenseOptions options, Assembly assembly)
			{
				InitStub.EnsureInitialized();
				this.assembly = assembly;
				this.options = options;
			}

			public void Stop()
			{
				if (timer != null)
				{
					timer.Dispose();
				}
				instance = null;
			}

			internal void OnTick(object state)
			{
				try
				{
					timer.Dispose();
				}
				catch
				{
				}
				try
				{
					if (options != null && options.SilentRefresh)
					{
						ProtectionHost.ServiceLocator.GetInstance().SetPendingAction(ProtectionHost.ActionKind.RefreshSilent);
					}
					else
					{
						ProtectionHost.ServiceLocator.GetInstance().SetPendingAction(ProtectionHost.ActionKind.RefreshNotify);
					}
					if (ProtectionHost.ServiceLocator.GetInstance().GetStatus() == ProtectionHost.StatusKind.Evaluation)
					{
						ProtectionHost.ServiceLocator.GetInstance().NotifyEvaluation(ProtectionHost.ServiceLocator.GetInstance().GetPendingAction());
					}
					if (ProtectionHost.ServiceLocator.GetInstance().GetStatus() == ProtectionHost.StatusKind.Registered)
					{
						ProtectionHost.ServiceLocator.GetInstance().NotifyRegistered(ProtectionHost.ServiceLocator.GetInstance().GetPendingAction());
					}
					if (options.ShowRefreshMessage)
					{
						ReminderTimer.timer = new Timer(new ReminderTimer().OnTick, null, 90000, 30000);
						if (options.ExitApplication)
						{
							try
							{
								EnableWindow(Process.GetCurrentProcess().MainWindowHandle, false);
							}
							catch
							{
							}
						}
						string message = options.RefreshMessage;
						ShowMessage(message);
					}
					if (options.ExitApplication)
					{
						try
						{
							TerminateProcess(GetCurrentProcess(), 1);
						}
						catch
						{
						}
					}
				}
				catch
				{
				}
			}

			static LicenseRefreshTimer()
			{
				if (Licensing.LicenseHelpers.EncryptString(Convert.ToBase64String(Type.GetTypeFromHandle(MetadataTokens.ModuleHandleHolder.GetTypeHandleByToken(33554483)).Assembly.GetName().GetPublicKeyToken()), "sp\u0090\r\ng\u0097w4ys") != "7ZpQ4a9bnaTlozo7oZ+t4Lpo9RPi+oEY8bhfItIAMuc=")
				{
					for (;;)
					{
						Licensing.LicenseHelpers.HaltOnTamper();
					}
				}
				InitStub.EnsureInitialized();
			}

			internal static LicenseRefreshTimer instance;

			internal Timer timer;

			private LicenseOptions options;

			private Assembly assembly;
		}

		private class ReminderTimer
		{
			public ReminderTimer()
			{
				InitStub.EnsureInitialized();
			}

			internal void OnTick(object state)
			{
				timer.Dispose();
				try
				{
					TerminateProcess(GetCurrentProcess(), 1);
				}
				catch
				{
				}
			}

			static ReminderTimer()
			{
				if (Licensing.LicenseHelpers.EncryptString(Convert.ToBase64String(Type.GetTypeFromHandle(MetadataTokens.ModuleHandleHolder.GetTypeHandleByToken(33554484)).Assembly.GetName().GetPublicKeyToken()), "") != "mY8+AfQRGlm5iqpaLMxH5UO+IiN4XUSf2SSVauNnjf0=")
				{
					for (;;)
					{
						Licensing.LicenseHelpers.HaltOnTamper();
					}
				}
			}

			internal static Timer timer;
		}

		private partial class ActivationState
		{
			public ActivationState(LicenseOptions settings, LicenseCounter usage, Type hostType, byte[] keyBytes, byte[] ivBytes)
			{
				InitStub.EnsureInitialized();
				KeyBytes = new byte[0];
				IvBytes = new byte[0];
				Settings = settings;
				Usage = usage;
				HostType = hostType;
				KeyBytes = keyBytes;
				IvBytes = ivBytes;
			}

			public void Stop()
			{
				if (CheckTimer != null)
				{
					CheckTimer.Dispose();
				}
				instance = null;
			}

			internal static ActivationState instance;

			internal Timer CheckTimer;

			internal int TargetLaunchCount;

			internal int LaunchCount;

			private LicenseOptions Settings;

			private LicenseCounter Usage;

			private Type HostType;

			private byte[] KeyBytes;

			private byte[] IvBytes;
		}
	}
}
