/*
 * Counts trial usage on each timer tick, persists the serialized usage state to a registry key, a
 * file beside the assembly and a file under the common application data folder, and, once the
 * count reaches the limit, marks the license expired, notifies through an event or a callback, can
 * show a message, and can end the process. Each persistence target has its own try/catch, so a
 * failure writing one still lets the others and the expiry check run. Every nested type runs a
 * static constructor that hashes an assembly public key token and calls ProtectionHelpers.Fail
 * without end if the hash differs from a fixed value. RsaEngine implements raw RSA over BigNumber
 * with PKCS#1 v1.5 type 2 padding, and DeviceEntry, EntryRange and ShortText define fixed-size
 * marshalled layouts.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Security;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;
using System.Threading;
using System.Xml;
using Microsoft.Win32;
using System.ComponentModel;
using LicenseRuntime;

namespace Protection
{
    #region Class TrialLicenseProvider

    internal partial class TrialLicenseProvider : LicenseProvider
    {
        #region Class UsageTracker

        private partial class UsageTracker
        {
            /// <summary>
            /// Matches the TimerCallback signature and ignores state; the whole tick runs under
            /// SyncRoot, so overlapping ticks cannot interleave the increment, the three writes and
            /// the expiry check.
            /// </summary>
            internal void OnTimerTick(Object state)
            {
                lock (SyncRoot)
                {
                    // The count is raised before anything is written, so every persisted copy and
                    // the expiry test below already include this tick.
                    eGUpGpSIJF.UsageCount++;
                    LicenseEngine.Instance().ReportUsage(eGUpGpSIJF.UsageCount);

                    try
                    {
                        String registryBase = Settings.RegistryBase;
                        String keyName = ProductKeyName + ProtectionHelpers.GetString(30524);

                        // The hive is LocalMachine when IsAllUsers() is true and CurrentUser
                        // otherwise; the key is first opened read-only only to learn whether it
                        // exists.
                        RegistryKey root = IsAllUsers() ? Registry.LocalMachine : Registry.CurrentUser;
                        RegistryKey key = root.OpenSubKey(registryBase + keyName, false);
                        if (key == null)
                        {
                            root = IsAllUsers() ? Registry.LocalMachine : Registry.CurrentUser;
                            // A missing key is created here, so the writable open below can
                            // succeed on the first run.
                            key = root.CreateSubKey(registryBase + keyName);
                        }

                        root = IsAllUsers() ? Registry.LocalMachine : Registry.CurrentUser;
                        // Reopened with write access because the earlier read-only handle cannot
                        // take SetValue.
                        key = root.OpenSubKey(registryBase + keyName, true);
                        if (key != null)
                        {
                            // The stored value is the string from eGUpGpSIJF.Serialize(epepURmSfJ,
                            // e3RpnJhPuE), the same string that both file writes below produce.
                            key.SetValue(ProtectionHelpers.GetString(30530), eGUpGpSIJF.Serialize(epepURmSfJ, e3RpnJhPuE));
                            key.Close();
                        }
                    }
                    catch
                    {
                    }

                    try
                    {
                        String location = ProtectionHelpers.GetAssemblyLocation(eMlpjDPXuH.Assembly).ToString();
                        // The copy beside the assembly is written only when a location is known
                        // and the file there exists.
                        if (location.Length > 0 && File.Exists(location))
                            WriteStateFile(Path.GetDirectoryName(location), StateFileName, eGUpGpSIJF.Serialize(epepURmSfJ, e3RpnJhPuE));
                    }
                    catch
                    {
                    }

                    try
                    {
                        // The path is built by plain concatenation, so Settings.DataFolder must
                        // carry its own directory separators; FileMode.Create truncates any
                        // earlier content.
                        FileStream stream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + Settings.DataFolder + StateFileName, FileMode.Create, FileAccess.ReadWrite);
                        // Written as UTF-16 bytes with no byte order mark, so a reader must decode
                        // it as Encoding.Unicode.
                        Byte[] data = Encoding.Unicode.GetBytes(eGUpGpSIJF.Serialize(epepURmSfJ, e3RpnJhPuE));
                        stream.Write(data, 0, data.Length);
                        stream.Close();
                    }
                    catch
                    {
                    }

                    // Uses >= so reaching the limit exactly expires; with a limit of 10 the tenth
                    // tick triggers expiry.
                    if (eGUpGpSIJF.UsageCount >= eGvpJP9xQB.UsageLimit)
                    {
                        LicenseEngine engine = LicenseEngine.Instance();

                        // IsTrial selects TrialExpired over the plain Expired status.
                        if (eGvpJP9xQB != null && eGvpJP9xQB.IsTrial)
                            engine.SetStatus(LicenseStatus.TrialExpired);
                        else
                            engine.SetStatus(LicenseStatus.Expired);

                        // The notification mode is tested twice, and only the matching branch
                        // fires, so an event and a callback are never both raised by one mode.
                        if (engine.GetNotification() == ExpiryNotification.Event)
                            engine.RaiseExpired(engine.GetExpiryArgs());

                        if (engine.GetNotification() == ExpiryNotification.Callback)
                            engine.InvokeExpiryCallback(engine.GetExpiryArgs());

                        // elIplyCsf6 is disposed before any message is shown or the process is
                        // ended.
                        elIplyCsf6.Dispose();

                        if (eGvpJP9xQB.ShowExpiryMessage)
                        {
                            Int32 remaining = eGvpJP9xQB.UsageLimit - eGUpGpSIJF.UsageCount;
                            // Clamps at zero: with a limit of 10 and a count of 12 the difference
                            // is -2, and the message shows 0 remaining.
                            if (remaining < 0) remaining = 0;

                            String message = eGvpJP9xQB.ExpiryMessage;
                            // Each placeholder from Settings is replaced in turn, so the message
                            // template may use any subset of the three.
                            message = message.Replace(Settings.UsedPlaceholder, eGUpGpSIJF.UsageCount.ToString());
                            message = message.Replace(Settings.LimitPlaceholder, eGvpJP9xQB.UsageLimit.ToString());
                            message = message.Replace(Settings.RemainingPlaceholder, remaining.ToString());

                            if (eGvpJP9xQB.CloseOnExpiry)
                            {
                                // The shutdown timer first fires 90000 ms after creation and then
                                // every 30000 ms; holding it in the static
                                // ShutdownTimer.ActiveTimer keeps the timer from being garbage
                                // collected, and it is started before the message so it runs even
                                // while the message is on screen.
                                ShutdownTimer.ActiveTimer = new System.Threading.Timer(new TimerCallback(new ShutdownTimer().OnElapsed), null, 90000, 30000);
                                try
                                {
                                    // Disabling the main window blocks input to it while the
                                    // message is shown; failures, such as a process with no main
                                    // window, are ignored.
                                    EnableWindow(Process.GetCurrentProcess().MainWindowHandle, false);
                                }
                                catch
                                {
                                }
                            }

                            ShowMessage(message);
                        }

                        if (eGvpJP9xQB.CloseOnExpiry)
                        {
                            try
                            {
                                // Ends the process with exit code 1 after ShowMessage returns, or
                                // at once when no message is configured.
                                TerminateProcess(GetCurrentProcessHandle(), 1);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// ProtectionBootstrap.Initialize runs only if the hash check passes; on a mismatch the
            /// loop keeps calling ProtectionHelpers.Fail and never returns, so type initialization
            /// never completes.
            /// </summary>
            static UsageTracker()
            {
                // Hashes the Base64 public key token of the assembly holding the type resolved
                // from the token, with an empty second argument, and compares the result with the
                // fixed string.
                if (ProtectionHelpers.ComputeHash(Convert.ToBase64String(Type.GetTypeFromHandle(TokenResolver.ResolveType(33555105)).Assembly.GetName().GetPublicKeyToken()), "") != "PQk2XPqntR8c7lDY6nJttLwHkwi0QreEvZTNDP2ftRk=")
                {
                    while (true)
                    {
                        ProtectionHelpers.Fail();
                    }
                }
                ProtectionBootstrap.Initialize();
            }
        }
        #endregion

        /// <summary>
        /// This attribute applies to ValidatedComponent, the next declaration, so LicenseManager
        /// uses TrialLicenseProvider to license that type.
        /// </summary>
        [LicenseProvider(typeof(TrialLicenseProvider))]

        #region Class ValidatedComponent

        private class ValidatedComponent
        {
            private void Validate()
            {
                // LicenseManager.Validate throws a LicenseException when the provider grants no
                // valid license for the type.
                LicenseManager.Validate(typeof(ValidatedComponent));
            }

            public ValidatedComponent()
            {
                ProtectionBootstrap.Initialize();
            }

            static ValidatedComponent()
            {
                // Same check as in UsageTracker, but ComputeHash gets a non-empty second argument
                // and a different expected value.
                if (ProtectionHelpers.ComputeHash(Convert.ToBase64String(Type.GetTypeFromHandle(TokenResolver.ResolveType(33555106)).Assembly.GetName().GetPublicKeyToken()), "o79\r\n\u008Fxhgys\u009E") != "RJ8y5Nz5f7BZUSIQ5ru/qumvTFOE0Q100MGNVCHobVA=")
                {
                    while (true)
                    {
                        ProtectionHelpers.Fail();
                    }
                }
            }
        }
        #endregion 

        #region Class TrialLicense

        /// <summary>
        /// A License that only carries the licensed object and the key string; Dispose releases
        /// nothing.
        /// </summary>
        private class TrialLicense : License
        {
            private Object instance;
            private String licenseKey;

            /// <summary>
            /// Initializes protection before storing the two values; the key is returned unchanged
            /// by LicenseKey.
            /// </summary>
            public TrialLicense(Object instance, String key)
            {
                ProtectionBootstrap.Initialize();
                this.instance = instance;
                licenseKey = key;
            }

            public override String LicenseKey
            {
                get { return licenseKey; }
            }

            public override void Dispose() { }

            static TrialLicense()
            {
                if (ProtectionHelpers.ComputeHash(Convert.ToBase64String(Type.GetTypeFromHandle(TokenResolver.ResolveType(33555107)).Assembly.GetName().GetPublicKeyToken()), "") != "dKPoHFX0+AvUaCwlfoOjUaMQyNNwnBk6hIUyqs4ikvE=")
                {
                    while (true)
                    {
                        ProtectionHelpers.Fail();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Field order and the fixed sizes define the marshalled layout, so reordering fields or
        /// changing a SizeConst changes every later offset seen by native code.
        /// </summary>
        internal struct DeviceEntry
        {
            public IntPtr Handle;
            public Int32 Size;
            /// <summary>
            /// ByValTStr embeds the string inline as a fixed buffer of 260 characters, so longer
            /// values are truncated on marshalling.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string Path;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)] public string Description;
            public UInt32 Version;
            /// <summary>
            /// ByValArray embeds exactly 8 bytes inline in the structure.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)] public Byte[] Reserved;
            public Int32 Status;
            public UInt32 Flags;
            public UInt32 Options;
            public IntPtr Context;
            public EntryRange First;
            public EntryRange Second;
            public EntryRange Third;
            public Boolean IsEnabled;
            public EntryRange Fourth;
            public EntryRange Fifth;
            public Int32 Index;
            public Int32 Count;

            static DeviceEntry()
            {
                if (ProtectionHelpers.ComputeHash(Convert.ToBase64String(Type.GetTypeFromHandle(TokenResolver.ResolveType(33555108)).Assembly.GetName().GetPublicKeyToken()), "") != "rR8x0WqvP2dLJcWnrMQIG8ACLc7pT0xsFyLfSWynT9U=")
                {
                    while (true)
                    {
                        ProtectionHelpers.Fail();
                    }
                }
            }
        }

        /// <summary>
        /// Nested inside DeviceEntry five times, so its size adds five times to that layout.
        /// </summary>
        internal struct EntryRange
        {
            public IntPtr Handle;
            public ShortText Low;
            public ShortText High;
            public Int32 Value;

            static EntryRange()
            {
                if (ProtectionHelpers.ComputeHash(Convert.ToBase64String(Type.GetTypeFromHandle(TokenResolver.ResolveType(33555109)).Assembly.GetName().GetPublicKeyToken()), "") != "Y0dloFiXKsz2A0mNbN2RBhoWC1GYspjxWEh1LqATo5Q=")
                {
                    while (true)
                    {
                        ProtectionHelpers.Fail();
                    }
                }
            }
        }

        internal struct ShortText
        {
            /// <summary>
            /// Stored inline as a fixed 16-character buffer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)] public string Text;

            static ShortText()
            {
                if (ProtectionHelpers.ComputeHash(Convert.ToBase64String(Type.GetTypeFromHandle(TokenResolver.ResolveType(33555110)).Assembly.GetName().GetPublicKeyToken()), "") != "GihpdrKfSEpdQIR2r+BbKbfwoVfRAbYUxcMq3lZW66o=")
                {
                    while (true)
                    {
                        ProtectionHelpers.Fail();
                    }
                }
            }
        }

        #region Class RsaEngine

        internal partial class RsaEngine : RSA
        {
            /// <summary>
            /// The PKCS#1 v1.5 block type values; EncryptPadded writes type 2 in the second byte of
            /// the block.
            /// </summary>
            private const Int32 BlockTypeSignature = 1;
            private const Int32 BlockTypeEncryption = 2;

            private static Byte[] primaryBuffer;
            private static Byte[] secondaryBuffer;

            /// <summary>
            /// Key size in bytes, which every transform requires as the exact input length.
            /// </summary>
            private Int32 keyLength;

            private BigNumber modulus;
            private BigNumber exponent;
            private BigNumber p;
            private BigNumber q;
            private BigNumber dp;
            private BigNumber dq;
            private BigNumber inverseQ;
            private BigNumber d;

            public RsaEngine()
            {
                ProtectionBootstrap.Initialize();
                // 256 bytes is a 2048-bit key.
                keyLength = 256;
            }

            public RsaEngine(Int32 keySize)
            {
                ProtectionBootstrap.Initialize();
                // Bits become bytes by integer division: 1024 gives 128, and 1020 truncates to
                // 127.
                keyLength = keySize / 8;
            }

            public override void FromXmlString(String xml)
            {
                StringReader sr = new StringReader(xml);
                XmlTextReader xtr = new XmlTextReader(sr);
                // Every field is cleared first, so a component missing from the XML stays null
                // instead of keeping a value from an earlier key.
                d = null;
                modulus = exponent = p = q = dp = dq = inverseQ = null;
                XmlNodeType xnt;
                // MoveToContent skips whitespace and declarations; elements matching no name are
                // skipped with ReadString, end tags are consumed, and any other node type throws
                // ArgumentException.
                while ((xnt = xtr.MoveToContent()) != XmlNodeType.None)
                {
                    if (xnt == XmlNodeType.Element)
                    {
                        String elementName = xtr.Name;
                        // A true return from ReadNumberElement skips the remaining name tests for
                        // this element.
                        if (ReadNumberElement(xtr, elementName, ProtectionHelpers.GetString(30536), ref modulus))
                            continue;
                        if (ReadNumberElement(xtr, elementName, ProtectionHelpers.GetString(30554), ref exponent))
                            continue;
                        if (ReadNumberElement(xtr, elementName, ProtectionHelpers.GetString(30574), ref p))
                            continue;
                        if (ReadNumberElement(xtr, elementName, ProtectionHelpers.GetString(30580), ref q))
                            continue;
                        if (ReadNumberElement(xtr, elementName, ProtectionHelpers.GetString(30586), ref dp))
                            continue;
                        if (ReadNumberElement(xtr, elementName, ProtectionHelpers.GetString(30594), ref dq))
                            continue;
                        if (ReadNumberElement(xtr, elementName, ProtectionHelpers.GetString(30602), ref inverseQ))
                            continue;
                        if (ReadNumberElement(xtr, elementName, ProtectionHelpers.GetString(30622), ref d))
                            continue;
                        xtr.ReadString();
                    }
                    else if (xnt == XmlNodeType.EndElement) xtr.ReadEndElement();
                    else throw new ArgumentException();
                }
            }

            public override void ImportParameters(RSAParameters parameters)
            {
                modulus = new BigNumber(parameters.Modulus);
                exponent = new BigNumber(parameters.Exponent);
                // Absent private parts stay null, so after a public-only import d is null and
                // PrivateTransform rejects the call.
                p = !ReferenceEquals(parameters.P, null)
                    ? new BigNumber(parameters.P)
                    : null;
                q = !ReferenceEquals(parameters.Q, null)
                    ? new BigNumber(parameters.Q)
                    : null;
                dp = !ReferenceEquals(parameters.DP, null)
                    ? new BigNumber(parameters.DP)
                    : null;
                dq = !ReferenceEquals(parameters.DQ, null)
                    ? new BigNumber(parameters.DQ)
                    : null;
                inverseQ = !ReferenceEquals(parameters.InverseQ, null)
                    ? new BigNumber(parameters.InverseQ)
                    : null;
                d = !ReferenceEquals(parameters.D, null)
                    ? new BigNumber(parameters.D)
                    : null;
            }

            public override RSAParameters ExportParameters(Boolean includePrivateParameters)
            {
                RSAParameters parameters;
                parameters = new RSAParameters();
                parameters.Modulus = modulus.GetBytes();
                parameters.Exponent = exponent.GetBytes();

                // Each private field is dereferenced, so requesting private parameters after a
                // public-only import throws NullReferenceException.
                if (includePrivateParameters)
                {
                    parameters.P = p.GetBytes();
                    parameters.Q = q.GetBytes();
                    parameters.DP = dp.GetBytes();
                    parameters.DQ = dq.GetBytes();
                    parameters.InverseQ = inverseQ.GetBytes();
                    parameters.D = d.GetBytes();
                }

                return parameters;
            }

            public Byte[] PublicTransform(Byte[] data)
            {
                // The input must be exactly keyLength bytes; shorter input is not left-padded.
                if (data.Length != keyLength)
                    throw new ArgumentException(ProtectionHelpers.GetString(30628));

                if (ReferenceEquals(modulus, null))
                    throw new ArgumentException(ProtectionHelpers.GetString(30700));

                BigNumber value = new BigNumber(data);
                // RSA needs the input integer to be smaller than the modulus, so a value equal to
                // or above it is rejected.
                if (value >= modulus)
                    throw new ArgumentException(ProtectionHelpers.GetString(30726));

                // Computes value^exponent mod modulus, and FitToLength brings the bytes to
                // keyLength.
                value = value.ModPow(exponent, modulus);
                Byte[] result = value.GetBytes();

                return FitToLength(result, keyLength);
            }

            public Byte[] PrivateTransform(Byte[] data)
            {
                if (data.Length != keyLength)
                    throw new ArgumentException(ProtectionHelpers.GetString(30772));

                if (ReferenceEquals(d, null))
                    throw new ArgumentException(ProtectionHelpers.GetString(30844));

                BigNumber value = new BigNumber(data);
                if (value >= modulus)
                    throw new ArgumentException(ProtectionHelpers.GetString(30886));
                // Uses the private exponent d directly; p, q, dp, dq and inverseQ are not used
                // here.
                value = value.ModPow(d, modulus);
                Byte[] result = value.GetBytes();

                return FitToLength(result, keyLength);
            }

            /// <summary>
            /// Needs p and q set; it checks n = p*q and gcd(e, (p-1)(q-1)) = 1. With p=5, q=11,
            /// n=55 the product is 40: e=3 passes and e=5 fails. d is not checked.
            /// </summary>
            public Boolean IsKeyValid()
            {
                BigNumber product = p * q;
                if (product != modulus) return false;

                BigNumber pMinusOne = p - (BigNumber)1;
                BigNumber qMinusOne = q - (BigNumber)1;
                BigNumber phi = pMinusOne * qMinusOne;
                BigNumber divisor = exponent.Gcd(phi);
                if (divisor != 1u) return false;
                return true;
            }

            public Byte[] EncryptPadded(Byte[] data, Boolean useOaep)
            {
                if (useOaep)
                    throw new ArgumentException(ProtectionHelpers.GetString(30932));

                // PKCS#1 v1.5 padding
                Int32 dataLength = data.Length;
                // The block is 00 02, then the padding, then 00, then the data, so the padding
                // gets keyLength minus 3 minus the data length; with a 128-byte key, 100 data
                // bytes leave 25, and 118 leave 7, which is rejected.
                Int32 paddingLength = keyLength - 3 - dataLength;
                if (paddingLength < 8) throw new ArgumentException(ProtectionHelpers.GetString(31002));

                Byte[] block = new Byte[keyLength];
                block[0] = 0;
                block[1] = 2;

                Byte[] padding = new Byte[paddingLength];
                RNGCryptoServiceProvider random = new RNGCryptoServiceProvider();
                random.GetBytes(padding);
                // Zero bytes get the low byte of their index, and positions whose index has a zero
                // low byte (0, 256, ...) are set to 1, so no padding byte is zero, which would end
                // the padding early in DecryptPadded.
                for (Int32 i = 0; i < paddingLength; i++)
                {
                    if (padding[i] == 0) padding[i] = (Byte)i;
                    if ((Byte)i == 0) padding[i] = 1;
                }

                Array.Copy(padding, 0, block, 2, paddingLength);
                // The zero separator sits right after the padding, and the data fills the rest, so
                // 3 + padding + data equals keyLength.
                block[paddingLength + 2] = 0;
                Array.Copy(data, 0, block, paddingLength + 3, dataLength);

                return PublicTransform(block);
            }

            public Byte[] DecryptPadded(Byte[] data, Boolean useOaep)
            {
                if (useOaep)
                    throw new ArgumentException(ProtectionHelpers.GetString(31034));

                // PKCS#1 v1.5 padding
                Byte[] block = PrivateTransform(data);
                // The leading bytes must be 00 02, the encryption block type.
                if (block[0] != 0 ||
                    block[1] != 2)
                    throw new ArgumentException(ProtectionHelpers.GetString(31104));

                Int32 blockLength = block.Length;
                // The first zero from index 2 ends the padding, and the bytes after it are the
                // message; the last index is not tested, so a block whose only zero is its final
                // byte gives no message and throws.
                for (Int32 i = 2; i < blockLength - 1; i++)
                {
                    if (block[i] == 0)
                    {
                        i++;
                        Int32 messageLength = blockLength - i;
                        Byte[] message = new Byte[messageLength];
                        Array.Copy(block, i, message, 0, messageLength);

                        return message;
                    }
                }

                throw new ArgumentException(ProtectionHelpers.GetString(31154));
            }
        }

        #endregion
    }
    #endregion
}
