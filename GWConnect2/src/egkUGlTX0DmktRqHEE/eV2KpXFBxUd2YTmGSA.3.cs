/*
 * Enforces trial limits from timer callbacks nested in a LicenseProvider subclass. One checker
 * compares the current time with a stored date limit, and another adds up elapsed whole days
 * against a day limit; a third type holds the same kind of state. Each callback takes the shared
 * lock eV2KpXFBxUd2YTmGSA.ejTOOSQJ80, updates its usage record, and writes the serialised record
 * to a registry value, to a file beside an assembly and to a file under CommonApplicationData,
 * each write isolated so one failure does not stop the rest. Once a limit is exceeded, each
 * checker bumps its own pass counter and the other checker's counter through their static instance
 * fields. On the chosen pass it sets a level, dispatches on a mode, disposes its timer, and may
 * show a message and make a final call with elCZPnoTiS().
 */
using Microsoft.Win32;

using System;


using System.ComponentModel;

using System.Diagnostics;

using System.IO;


using System.Reflection;


using System.Management;

using System.Text;

using System.Threading;

using System.Security.Principal;

using System.Security.Cryptography;

namespace egkUGlTX0DmktRqHEE {
    partial class eV2KpXFBxUd2YTmGSA: LicenseProvider {
        partial class eERc89W6f9m4sbdWVc {
            /// <summary>
            /// Timer callback for the date limit. It holds ejTOOSQJ80 for the whole body, the same
            /// lock eFopiVvvLX takes, so the two checkers never update their records or each
            /// other's counters at the same time. The finally block releases the lock only when
            /// lockTaken shows Enter succeeded, and this includes the early return below.
            /// </summary>
            internal void eqSpute4pS(object state) {
                bool lockTaken = false;
                object lockObject = default(object);

                try {
                    Monitor.Enter(lockObject = eV2KpXFBxUd2YTmGSA.ejTOOSQJ80, ref lockTaken);
                    // Persists only when the clock has reached or passed the stored e1ph7d6a1f,
                    // which is then moved up to now. If the clock is later set back, now is
                    // earlier than the stored value and this block is skipped, but the stored
                    // value still feeds the limit test below.
                    if (DateTime.Compare(DateTime.Now, ecLpqXL6fI.e1ph7d6a1f) >= 0) {
                        ecLpqXL6fI.e1ph7d6a1f = DateTime.Now;
                        try {
                            string rootPath = eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.e6dOvh3eGo;
                            string subKeyPath = eV2KpXFBxUd2YTmGSA.eTOO59EZGX + eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL((uint) 30500);
                            // The hive is LocalMachine when ebXZmUiWnK() returns true and
                            // CurrentUser otherwise; the same choice is repeated before each open
                            // or create, so all three operations use one hive.
                            RegistryKey hive = Registry.CurrentUser;
                            if (eV2KpXFBxUd2YTmGSA.ebXZmUiWnK()) {
                                hive = Registry.LocalMachine;
                            }
                            // Opened read-only only to learn whether the key exists; CreateSubKey
                            // runs only when it does not. The key is then reopened writable below,
                            // so the write path is the same whether the key is new or old.
                            RegistryKey key = hive.OpenSubKey(rootPath + subKeyPath, false);
                            if (key == null) {
                                hive = Registry.CurrentUser;
                                if (eV2KpXFBxUd2YTmGSA.ebXZmUiWnK()) {
                                    hive = Registry.LocalMachine;
                                }
                                key = hive.CreateSubKey(rootPath + subKeyPath);
                            }
                            hive = Registry.CurrentUser;
                            if (eV2KpXFBxUd2YTmGSA.ebXZmUiWnK()) {
                                hive = Registry.LocalMachine;
                            }
                            key = hive.OpenSubKey(rootPath + subKeyPath, true);
                            if (key != null) {
                                // The value name and the subkey suffix come from eRBOVaylL. The
                                // stored string is ecLpqXL6fI serialised by e2RhXPIW3b with
                                // e70ptbDVmF and eaJp9Z7FPs, the same string both files below
                                // receive. Each of the three stores has its own empty catch, so a
                                // refused registry write still lets the file copies be tried.
                                key.SetValue(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL((uint) 30506), (object) ecLpqXL6fI.e2RhXPIW3b(e70ptbDVmF, eaJp9Z7FPs));
                                key.Close();
                            }
                        } catch {}
                        try {
                            // The path from esS2do6oE is used only when it is non-empty and names
                            // an existing file; the copy goes into that file's directory under the
                            // name eZZOXj57qg.
                            if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.esS2do6oE(eJCpyEMA3A.Assembly).ToString().Length > 0 && File.Exists(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.esS2do6oE(eJCpyEMA3A.Assembly).ToString())) {
                                eV2KpXFBxUd2YTmGSA.efvZXcjpuX(Path.GetDirectoryName(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.esS2do6oE(eJCpyEMA3A.Assembly).ToString()), eV2KpXFBxUd2YTmGSA.eZZOXj57qg, ecLpqXL6fI.e2RhXPIW3b(e70ptbDVmF, eaJp9Z7FPs));
                            }
                        } catch {}
                        try {
                            // FileMode.Create truncates any earlier copy. The path is joined by
                            // plain concatenation, so any separators must come from ed5OYH9qKd and
                            // eZZOXj57qg.
                            FileStream stream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.ed5OYH9qKd + eV2KpXFBxUd2YTmGSA.eZZOXj57qg, FileMode.Create, FileAccess.ReadWrite);
                            // Encoded as UTF-16 little-endian with no byte-order mark, since
                            // GetBytes emits no preamble.
                            byte[] data = System.Text.Encoding.Unicode.GetBytes(ecLpqXL6fI.e2RhXPIW3b(e70ptbDVmF, eaJp9Z7FPs));
                            stream.Write(data, 0, data.Length);
                            stream.Close();
                        } catch {}
                    }
                    // Compares the stored high-water time, not DateTime.Now, with eJaQroVsqF, so
                    // passes keep counting after the limit even if the clock is set back.
                    if (ecLpqXL6fI.e1ph7d6a1f >= emUpKidUUg.eJaQroVsqF) {
                        // The day checker's counter is bumped too when its static instance exists,
                        // so an expired pass here also moves that checker toward its own action.
                        if (eV2KpXFBxUd2YTmGSA.eHRTVYjGCVRGLpb6G0.eu3pTrgj72 != null) {
                            eV2KpXFBxUd2YTmGSA.eHRTVYjGCVRGLpb6G0.eu3pTrgj72.eb1pcvLi6q++;
                        }
                        eVtpfy8O6R++;
                        // With eRUQVgCGpr set, the action runs only on the pass where eVtpfy8O6R
                        // equals eyApFwOiRb. For example, with eyApFwOiRb at 3 it fires when the
                        // counter reaches 3 and not at 4, because every increment, including those
                        // from the day checker, adds one. Without the flag, any positive count
                        // fires, which is every pass when the counter starts at zero.
                        if (emUpKidUUg.eRUQVgCGpr && eyApFwOiRb == eVtpfy8O6R || !emUpKidUUg.eRUQVgCGpr && eVtpfy8O6R > 0) {
                            try {
                                if (emUpKidUUg != null && emUpKidUUg.eNthCs5PFX) {
                                    // The level passed is Fatal when eNthCs5PFX is set and Info
                                    // otherwise.
                                    IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().FHOENKMDFKBMEICGDAMCHGGCFAPHBIPHDJAN(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ.Fatal);
                                } else {
                                    IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().FHOENKMDFKBMEICGDAMCHGGCFAPHBIPHDJAN(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ.Info);
                                }
                                // The Primary and Secondary modes make different calls, each fed
                                // by FJDCFMKGDFEBIJACHKHANJOBGNLEDIHOJGAO(); any other mode makes
                                // neither call.
                                if (IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().IHDFHFIGEGOHOHJEPJDBJPJPECGCHLGKKMLM() == IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.GDMHPLOKOMCOFONNMCAOCHOJEIKPFFBLDDOI.Secondary) {
                                    IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().HBKJPDKEMIGGOHDDPFKEFCKDBAGCEPFELEDE(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().FJDCFMKGDFEBIJACHKHANJOBGNLEDIHOJGAO());
                                }
                                if (IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().IHDFHFIGEGOHOHJEPJDBJPJPECGCHLGKKMLM() == IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.GDMHPLOKOMCOFONNMCAOCHOJEIKPFFBLDDOI.Primary) {
                                    IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().HNLBBCFHAAEPHHHKOEHDDFGDIKDMKBKAFPAI(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().FJDCFMKGDFEBIJACHKHANJOBGNLEDIHOJGAO());
                                }
                                // e8sp34bjJu is disposed before any message or final call, so it
                                // is released even if a later step throws into the empty catch.
                                e8sp34bjJu.Dispose();
                                if (emUpKidUUg.epIQ0O6o8s) {
                                    string message = emUpKidUUg.eNOQL1yECy;
                                    // Two placeholder tokens from eEPiCHvVtAyKXuYdP9 are replaced
                                    // with the limit eJaQroVsqF and the current time, both in the
                                    // current culture's default format.
                                    message = message.Replace(eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.ePhOoXEyvt, emUpKidUUg.eJaQroVsqF.ToString());
                                    message = message.Replace(eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eVcOEitZlW, DateTime.Now.ToString());
                                    if (emUpKidUUg.eKUQ50EbSe) {
                                        // With eKUQ50EbSe set, a timer calling eV6pRqD3uU first
                                        // fires after 90 seconds and then every 30 seconds. It is
                                        // kept in the static ePGp7sfuU3, so it stays referenced
                                        // after this callback returns, and it is created before
                                        // ShowMessage is called.
                                        eV2KpXFBxUd2YTmGSA.er638NwkrbfHnyqE4a.ePGp7sfuU3 = new Timer(new eV2KpXFBxUd2YTmGSA.er638NwkrbfHnyqE4a().eV6pRqD3uU, null, 90000, 30000);
                                        try {
                                            // elgZBu2a3j receives the process's main window handle
                                            // and false; any failure there is swallowed so the
                                            // message is still shown.
                                            eV2KpXFBxUd2YTmGSA.elgZBu2a3j(Process.GetCurrentProcess().MainWindowHandle, false);
                                        } catch {}
                                    }
                                    eV2KpXFBxUd2YTmGSA.ShowMessage(message);
                                }
                                // eKUQ50EbSe also gates the final call with elCZPnoTiS() and 1,
                                // made after the message. The return happens inside the lock but
                                // still passes through the finally that releases it.
                                if (emUpKidUUg.eKUQ50EbSe) {
                                    try {
                                        eV2KpXFBxUd2YTmGSA.e9JZ8ljv2t(eV2KpXFBxUd2YTmGSA.elCZPnoTiS(), 1);
                                    } catch {}
                                    return;
                                }
                            } catch { }
                        }
                    }
                } finally {
                    if (lockTaken) {
                        Monitor.Exit(lockObject);
                    }
                }
            }

            static eERc89W6f9m4sbdWVc() {
                // The assembly's public key token, base64-encoded and passed through eCJXyQmvT,
                // must equal the stored constant. Otherwise the loop never ends, so the static
                // constructor never completes and any code touching this type blocks.
                if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(Convert.ToBase64String(typeof (eERc89W6f9m4sbdWVc).Assembly.GetName().GetPublicKeyToken()), "") != "DnPl6lU6B+wKvIJ5jnJqiPWaxUsFyG9NumEXxqRSmUA=") {
                    while (true) {
                        eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
                    }
                }
                d.SLV0fFIsptsZtjvFft17();
            }
        }

        /// <summary>
        /// Day-limit checker. eu3pTrgj72 is the live instance the date checker reaches to bump
        /// eb1pcvLi6q. e5ApSgosso is the pass on which the action fires when eRUQVgCGpr is set.
        /// keyBytes and ivBytes go to usage.e2RhXPIW3b each time the record is serialised.
        /// </summary>
        class eHRTVYjGCVRGLpb6G0 {
            internal static eV2KpXFBxUd2YTmGSA.eHRTVYjGCVRGLpb6G0 eu3pTrgj72;

            internal Timer evcpHBlKw0;
            eV2KpXFBxUd2YTmGSA.eylgxysE3ryIvse98r settings;
            eV2KpXFBxUd2YTmGSA.e9rQjEaTv34tjv67TN usage;

            internal int e5ApSgosso;

            internal int eb1pcvLi6q;
            Type ownerType;
            byte[] keyBytes;
            byte[] ivBytes;

            /// <summary>
            /// Keeps the settings, the usage record, the owner type (whose assembly gives the
            /// second file's directory) and the two byte arrays as passed; neither the timer nor
            /// the static instance is assigned here.
            /// </summary>
            public eHRTVYjGCVRGLpb6G0(eV2KpXFBxUd2YTmGSA.eylgxysE3ryIvse98r trialSettings, eV2KpXFBxUd2YTmGSA.e9rQjEaTv34tjv67TN trialUsage, Type owner, byte[] key, byte[] iv) {
                d.SLV0fFIsptsZtjvFft17();
                keyBytes = new byte[0];
                ivBytes = new byte[0];
                settings = trialSettings;
                usage = trialUsage;
                ownerType = owner;
                keyBytes = key;
                ivBytes = iv;
            }

            /// <summary>
            /// Disposes the timer when one is assigned and clears the static instance; the date
            /// checker's null test then skips bumping this counter.
            /// </summary>
            public void exupLPk6xq() {
                if (evcpHBlKw0 != null) {
                    evcpHBlKw0.Dispose();
                }
                eu3pTrgj72 = null;
            }

            /// <summary>
            /// Timer callback for the day limit, run under the same ejTOOSQJ80 lock as eqSpute4pS.
            /// </summary>
            internal void eFopiVvvLX(object state) {
                bool lockTaken = false;
                object lockObject = default(object);

                try {
                    Monitor.Enter(lockObject = eV2KpXFBxUd2YTmGSA.ejTOOSQJ80, ref lockTaken);
                    int previousDays = usage.ecUhFwjC9i;
                    // True whenever at least one whole day, in either direction, separates now
                    // from enSh04I2CZ. For example, with enSh04I2CZ at midnight and now three days
                    // and ten hours later, Days is 3, so ecUhFwjC9i goes from 5 to 8. Because of
                    // Math.Abs, a clock set back three days also adds 3 instead of subtracting.
                    if (previousDays != usage.ecUhFwjC9i + Math.Abs(DateTime.Now.Subtract(usage.enSh04I2CZ).Days)) {
                        usage.ecUhFwjC9i += Math.Abs(DateTime.Now.Subtract(usage.enSh04I2CZ).Days);
                        // Reset to today's midnight rather than to now. Tomorrow's tick then sees
                        // one whole day at any hour; with now stored, a tick at an earlier hour
                        // tomorrow would see 0 days.
                        usage.enSh04I2CZ = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                        // The new total is reported before the record is persisted.
                        IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().MHCPOAMCIFFCNCIIMAGEILGBLCAJMKLGGNJM(usage.ecUhFwjC9i);
                        try {
                            string rootPath = eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.e6dOvh3eGo;
                            string subKeyPath = eV2KpXFBxUd2YTmGSA.eTOO59EZGX + eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL((uint) 30512);
                            RegistryKey hive = Registry.CurrentUser;
                            if (eV2KpXFBxUd2YTmGSA.ebXZmUiWnK()) {
                                hive = Registry.LocalMachine;
                            }
                            RegistryKey key = hive.OpenSubKey(rootPath + subKeyPath, false);
                            if (key == null) {
                                hive = Registry.CurrentUser;
                                if (eV2KpXFBxUd2YTmGSA.ebXZmUiWnK()) {
                                    hive = Registry.LocalMachine;
                                }
                                key = hive.CreateSubKey(rootPath + subKeyPath);
                            }
                            hive = Registry.CurrentUser;
                            if (eV2KpXFBxUd2YTmGSA.ebXZmUiWnK()) {
                                hive = Registry.LocalMachine;
                            }
                            key = hive.OpenSubKey(rootPath + subKeyPath, true);
                            if (key != null) {
                                // Uses the same open, create and reopen-writable sequence as the
                                // date checker under its own subkey; the value holds usage
                                // serialised with keyBytes and ivBytes.
                                key.SetValue(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL((uint) 30518), (object) usage.e2RhXPIW3b(keyBytes, ivBytes));
                                key.Close();
                            }
                        } catch {}
                        try {
                            // ownerType's assembly supplies the directory, so this copy lands
                            // beside the assembly that owns the check.
                            if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.esS2do6oE(ownerType.Assembly).ToString().Length > 0 && File.Exists(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.esS2do6oE(ownerType.Assembly).ToString())) {
                                eV2KpXFBxUd2YTmGSA.efvZXcjpuX(Path.GetDirectoryName(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.esS2do6oE(ownerType.Assembly).ToString()), eV2KpXFBxUd2YTmGSA.eZZOXj57qg, usage.e2RhXPIW3b(keyBytes, ivBytes));
                            }
                        } catch {}
                        try {
                            // Rewrites the same CommonApplicationData path that the date checker
                            // writes, with the same file name eZZOXj57qg, so whichever checker
                            // writes last decides its content.
                            FileStream stream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.ed5OYH9qKd + eV2KpXFBxUd2YTmGSA.eZZOXj57qg, FileMode.Create, FileAccess.ReadWrite);
                            byte[] data = System.Text.Encoding.Unicode.GetBytes(usage.e2RhXPIW3b(keyBytes, ivBytes));
                            stream.Write(data, 0, data.Length);
                            stream.Close();
                        } catch {}
                    }
                    // The test is strictly greater. With egaQBRekDb at 30, day 30 still passes and
                    // counting starts on day 31.
                    if (usage.ecUhFwjC9i > settings.egaQBRekDb) {
                        // Mirrors the date checker: it bumps that checker's counter through
                        // elspNkJdwE when that instance exists, then bumps its own.
                        if (eV2KpXFBxUd2YTmGSA.eERc89W6f9m4sbdWVc.elspNkJdwE != null) {
                            eV2KpXFBxUd2YTmGSA.eERc89W6f9m4sbdWVc.elspNkJdwE.eVtpfy8O6R++;
                        }
                        eb1pcvLi6q++;
                        // With eRUQVgCGpr set, the action fires once, on the pass where eb1pcvLi6q
                        // equals e5ApSgosso; without it, the action fires on any pass with a
                        // positive count.
                        if (settings.eRUQVgCGpr && e5ApSgosso == eb1pcvLi6q || !settings.eRUQVgCGpr && eb1pcvLi6q > 0) {
                            try {
                                if (settings != null && settings.eNthCs5PFX) {
                                    IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().FHOENKMDFKBMEICGDAMCHGGCFAPHBIPHDJAN(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ.Fatal);
                                } else {
                                    IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().FHOENKMDFKBMEICGDAMCHGGCFAPHBIPHDJAN(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ.Info);
                                }
                                if (IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().IHDFHFIGEGOHOHJEPJDBJPJPECGCHLGKKMLM() == IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.GDMHPLOKOMCOFONNMCAOCHOJEIKPFFBLDDOI.Secondary) {
                                    IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().HBKJPDKEMIGGOHDDPFKEFCKDBAGCEPFELEDE(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().FJDCFMKGDFEBIJACHKHANJOBGNLEDIHOJGAO());
                                }
                                if (IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().IHDFHFIGEGOHOHJEPJDBJPJPECGCHLGKKMLM() == IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.GDMHPLOKOMCOFONNMCAOCHOJEIKPFFBLDDOI.Primary) {
                                    IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().HNLBBCFHAAEPHHHKOEHDDFGDIKDMKBKAFPAI(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.HAPAPLKAPEEILJGABKDPGBKDBFCMKLKMPIBB.FMKIKIGMHBFPKCOHEPLEABAPDLBMDIBNIAII().FJDCFMKGDFEBIJACHKHANJOBGNLEDIHOJGAO());
                                }
                                // This checker's timer is disposed before the message and the
                                // final call.
                                evcpHBlKw0.Dispose();
                                if (settings.eDfQ7eUmPb) {
                                    // Clamped at zero. This branch runs only when usage exceeds
                                    // the limit, so remaining is always 0 here; for example, 30 −
                                    // 32 = −2 becomes 0.
                                    int remaining = settings.egaQBRekDb - usage.ecUhFwjC9i;
                                    if (remaining < 0) {
                                        remaining = 0;
                                    }
                                    string message = settings.ePnQ96qQRv;
                                    // The three placeholders are filled with the days used, the
                                    // limit and the remaining days.
                                    message = message.Replace(eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.esLOUwbGaB, usage.ecUhFwjC9i.ToString());
                                    message = message.Replace(eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.e71OMW2CJ0, settings.egaQBRekDb.ToString());
                                    message = message.Replace(eV2KpXFBxUd2YTmGSA.eEPiCHvVtAyKXuYdP9.eIdOnYQVeK, remaining.ToString());
                                    if (settings.eKUQ50EbSe) {
                                        // The same delayed 90-second timer, repeating every 30
                                        // seconds, and the same window call as the date checker,
                                        // again gated by eKUQ50EbSe.
                                        eV2KpXFBxUd2YTmGSA.er638NwkrbfHnyqE4a.ePGp7sfuU3 = new Timer(new eV2KpXFBxUd2YTmGSA.er638NwkrbfHnyqE4a().eV6pRqD3uU, null, 90000, 30000);
                                        try {
                                            eV2KpXFBxUd2YTmGSA.elgZBu2a3j(Process.GetCurrentProcess().MainWindowHandle, false);
                                        } catch {}
                                    }
                                    eV2KpXFBxUd2YTmGSA.ShowMessage(message);
                                }
                                // As in eqSpute4pS, eKUQ50EbSe gates the final call and the early
                                // return, and the finally still releases the lock.
                                if (settings.eKUQ50EbSe) {
                                    try {
                                        eV2KpXFBxUd2YTmGSA.e9JZ8ljv2t(eV2KpXFBxUd2YTmGSA.elCZPnoTiS(), 1);
                                    } catch {}
                                    return;
                                }
                            } catch { }
                        }
                    }
                } finally {
                    if (lockTaken) {
                        Monitor.Exit(lockObject);
                    }
                }
            }

            static eHRTVYjGCVRGLpb6G0() {
                // The same load-time token check as the date checker's type initialiser, against
                // this type's own constant; on a mismatch this type never finishes initialising.
                if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(Convert.ToBase64String(typeof (eHRTVYjGCVRGLpb6G0).Assembly.GetName().GetPublicKeyToken()), "") != "pKCd5mmKcrNC8SQM6rb9t7v6UC83xnPo/TxwFhlisAM=") {
                    while (true) {
                        eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
                    }
                }
                d.SLV0fFIsptsZtjvFft17();
            }
        }

        partial class egpCv5CVyAhTy6YrkN {
            /// <summary>
            /// eShpAPd0KJ is the static handle to the live instance and is cleared by e6ep4xv4js;
            /// the other fields mirror the day checker's timer, settings, usage record, owner type
            /// and byte arrays.
            /// </summary>
            internal static egpCv5CVyAhTy6YrkN eShpAPd0KJ;

            internal Timer elIplyCsf6;
            eV2KpXFBxUd2YTmGSA.eylgxysE3ryIvse98r eGvpJP9xQB;
            eV2KpXFBxUd2YTmGSA.e9rQjEaTv34tjv67TN eGUpGpSIJF;
            Type eMlpjDPXuH;
            byte[] epepURmSfJ;
            byte[] e3RpnJhPuE;

            /// <summary>
            /// Disposes elIplyCsf6 when it is set and clears eShpAPd0KJ, after which code reading
            /// that static finds no instance.
            /// </summary>
            public void e6ep4xv4js() {
                if (elIplyCsf6 != null) {
                    elIplyCsf6.Dispose();
                }
                eShpAPd0KJ = null;
            }

            /// <summary>
            /// Keeps the passed references as given; elIplyCsf6 and eShpAPd0KJ are not assigned
            /// here.
            /// </summary>
            public egpCv5CVyAhTy6YrkN(eV2KpXFBxUd2YTmGSA.eylgxysE3ryIvse98r trialSettings, eV2KpXFBxUd2YTmGSA.e9rQjEaTv34tjv67TN trialUsage, Type owner, byte[] key, byte[] iv) {
                d.SLV0fFIsptsZtjvFft17();
                epepURmSfJ = new byte[0];
                e3RpnJhPuE = new byte[0];
                eGvpJP9xQB = trialSettings;
                eGUpGpSIJF = trialUsage;
                eMlpjDPXuH = owner;
                epepURmSfJ = key;
                e3RpnJhPuE = iv;
            }
        }
    }
}
