using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Management;
using System.Security.Cryptography;
using Microsoft.Win32;
using ElleLia;
using System.Threading;
using Licensing;
using NLog;
using NLog.Config;
using NLog.Targets;

namespace Licensing2
{
    internal partial class TrialLicenseProvider : LicenseProvider
    {
        private partial class RegistryCheckState
        {
            internal void RunRegistryCheck(object state)
            {
                var lockTaken = false;
                object lockObject = null;
                try
                {
                    Monitor.Enter(lockObject = ejTOOSQJ80, ref lockTaken);
                    bool isDue = DateTime.Compare(DateTime.Now, this.ecLpqXL6fI.e1ph7d6a1f) >= 0;
                    if (isDue)
                    {
                        ecLpqXL6fI.e1ph7d6a1f = DateTime.Now;
                        try
                        {
                            string text = TrialLicenseProvider.eEPiCHvVtAyKXuYdP9.e6dOvh3eGo;
                            string name = eTOO59EZGX + Support.StringTable.eRBOVaylL(12304);
                            RegistryKey registryKey = Registry.CurrentUser;
                            bool useMachineKey = ebXZmUiWnK();
                            if (useMachineKey)
                            {
                                registryKey = Registry.LocalMachine;
                            }
                            RegistryKey registryKey2 = registryKey.OpenSubKey(text + name, false);
                            bool keyMissing = registryKey2 == null;
                            if (keyMissing)
                            {
                                registryKey = Registry.CurrentUser;
                                bool useMachineKeyForCreate = ebXZmUiWnK();
                                if (useMachineKeyForCreate)
                                {
                                    registryKey = Registry.LocalMachine;
                                }
                                registryKey2 = registryKey.CreateSubKey(text + name);
                            }
                            registryKey = Registry.CurrentUser;
                            bool useMachineKeyForWrite = ebXZmUiWnK();
                            if (useMachineKeyForWrite)
                            {
                                registryKey = Registry.LocalMachine;
                            }
                            registryKey2 = registryKey.OpenSubKey(text + name, true);
                            bool keyOpened = registryKey2 != null;
                            if (keyOpened)
                            {
                                registryKey2.SetValue(Support.StringTable.eRBOVaylL(12310), ecLpqXL6fI.e2RhXPIW3b(e70ptbDVmF, eaJp9Z7FPs));
                                registryKey2.Close();
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            bool hasAssemblyFile = Support.StringTable.esS2do6oE(eJCpyEMA3A.Assembly).ToString().Length > 0 && File.Exists(Support.StringTable.esS2do6oE(eJCpyEMA3A.Assembly).ToString());
                            if (hasAssemblyFile)
                            {
                                TrialLicenseProvider.efvZXcjpuX(Path.GetDirectoryName(Support.StringTable.esS2do6oE(eJCpyEMA3A.Assembly).ToString()), TrialLicenseProvider.eZZOXj57qg, ecLpqXL6fI.e2RhXPIW3b(e70ptbDVmF, eaJp9Z7FPs));
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            FileStream fileStream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + TrialLicenseProvider.eEPiCHvVtAyKXuYdP9.ed5OYH9qKd + TrialLicenseProvider.eZZOXj57qg, FileMode.Create, FileAccess.ReadWrite);
                            byte[] bytes = Encoding.Unicode.GetBytes(ecLpqXL6fI.e2RhXPIW3b(e70ptbDVmF, eaJp9Z7FPs));
                            fileStream.Write(bytes, 0, bytes.Length);
                            fileStream.Close();
                        }
                        catch
                        {
                        }
                    }
                    bool isExpired = ecLpqXL6fI.e1ph7d6a1f >= emUpKidUUg.eJaQroVsqF;
                    if (isExpired)
                    {
                        bool hasDailyCheck = TrialLicenseProvider.DailyCheckState.Instance != null;
                        if (hasDailyCheck)
                        {
                            TrialLicenseProvider.DailyCheckState.Instance.UsageCount++;
                        }
                        this.UsageCount++;
                        bool shouldTrigger = (emUpKidUUg.eRUQVgCGpr && TriggerCount == UsageCount) || (!emUpKidUUg.eRUQVgCGpr && UsageCount > 0);
                        if (shouldTrigger)
                        {
                            try
                            {
                                bool strictMode = emUpKidUUg != null && emUpKidUUg.eNthCs5PFX;
                                if (strictMode)
                                {
                                    LicenseHost.State().FHOENKMDFKBMEICGDAMCHGGCFAPHBIPHDJAN(HostBridge.HostActionCode.ExpiredLocked);
                                }
                                else
                                {
                                    LicenseHost.State().FHOENKMDFKBMEICGDAMCHGGCFAPHBIPHDJAN(HostBridge.HostActionCode.Expired);
                                }
                                bool isRegistered = LicenseHost.State().IHDFHFIGEGOHOHJEPJDBJPJPECGCHLGKKMLM() == HostBridge.HostStatusCode.Registered;
                                if (isRegistered)
                                {
                                    LicenseHost.State().HBKJPDKEMIGGOHDDPFKEFCKDBAGCEPFELEDE(LicenseHost.State().FJDCFMKGDFEBIJACHKHANJOBGNLEDIHOJGAO());
                                }
                                bool isTrial = LicenseHost.State().IHDFHFIGEGOHOHJEPJDBJPJPECGCHLGKKMLM() == HostBridge.HostStatusCode.Trial;
                                if (isTrial)
                                {
                                    LicenseHost.State().HNLBBCFHAAEPHHHKOEHDDFGDIKDMKBKAFPAI(LicenseHost.State().FJDCFMKGDFEBIJACHKHANJOBGNLEDIHOJGAO());
                                }
                                CheckTimer.Dispose();
                                bool showNotice = emUpKidUUg.epIQ0O6o8s;
                                if (showNotice)
                                {
                                    string message = emUpKidUUg.eNOQL1yECy;
                                    message = message.Replace(TrialLicenseProvider.eEPiCHvVtAyKXuYdP9.ePhOoXEyvt, emUpKidUUg.eJaQroVsqF.ToString());
                                    message = message.Replace(TrialLicenseProvider.eEPiCHvVtAyKXuYdP9.eVcOEitZlW, DateTime.Now.ToString());
                                    bool lockWindow = emUpKidUUg.eKUQ50EbSe;
                                    if (lockWindow)
                                    {
                                        TrialLicenseProvider.er638NwkrbfHnyqE4a.ePGp7sfuU3 = new Timer(new TimerCallback(new TrialLicenseProvider.er638NwkrbfHnyqE4a().eV6pRqD3uU), null, 90000, 30000);
                                        try
                                        {
                                            TrialLicenseProvider.elgZBu2a3j(Process.GetCurrentProcess().MainWindowHandle, false);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    TrialLicenseProvider.ShowMessage(message);
                                }
                                bool closeApplication = emUpKidUUg.eKUQ50EbSe;
                                if (closeApplication)
                                {
                                    try
                                    {
                                        TrialLicenseProvider.e9JZ8ljv2t(TrialLicenseProvider.elCZPnoTiS(), 1);
                                    }
                                    catch
                                    {
                                    }
                                    return;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                finally
                {
                    bool releaseLock = lockTaken;
                    if (releaseLock)
                    {
                        Monitor.Exit(lockObject);
                    }
                }
            }
        }

        private class DailyCheckState
        {
            public DailyCheckState(eylgxysE3ryIvse98r settings, UsageState usageState, Type ownerType, byte[] encryptionKey, byte[] encryptionIv)
            {
                this.encryptionKey = new byte[0];
                this.encryptionIv = new byte[0];
                this.settings = settings;
                this.usageState = usageState;
                this.ownerType = ownerType;
                this.encryptionKey = encryptionKey;
                this.encryptionIv = encryptionIv;
            }

            public void ReleaseTimer()
            {
                bool hasTimer = this.DailyTimer != null;
                if (hasTimer)
                {
                    this.DailyTimer.Dispose();
                }
                DailyCheckState.Instance = null;
            }

            internal void RunDailyCheck(object state)
            {
                var lockTaken = false;
                object lockObject = null;
                try
                {
                    Monitor.Enter(lockObject = ejTOOSQJ80, ref lockTaken);
                    int num = usageState.ecUhFwjC9i;
                    bool dayChanged = num != usageState.ecUhFwjC9i + Math.Abs(DateTime.Now.Subtract(usageState.enSh04I2CZ).Days);
                    if (dayChanged)
                    {
                        usageState.ecUhFwjC9i += Math.Abs(DateTime.Now.Subtract(usageState.enSh04I2CZ).Days);
                        DateTime now = DateTime.Now;
                        DateTime dateTime = new DateTime(now.Year, now.Month, now.Day);
                        usageState.enSh04I2CZ = dateTime;
                        LicenseHost.State().MHCPOAMCIFFCNCIIMAGEILGBLCAJMKLGGNJM(usageState.ecUhFwjC9i);
                        try
                        {
                            string text = TrialLicenseProvider.eEPiCHvVtAyKXuYdP9.e6dOvh3eGo;
                            string name = eTOO59EZGX + Support.StringTable.eRBOVaylL(12316);
                            RegistryKey registryKey = Registry.CurrentUser;
                            bool useMachineKey = ebXZmUiWnK();
                            if (useMachineKey)
                            {
                                registryKey = Registry.LocalMachine;
                            }
                            RegistryKey registryKey2 = registryKey.OpenSubKey(text + name, false);
                            bool keyMissing = registryKey2 == null;
                            if (keyMissing)
                            {
                                registryKey = Registry.CurrentUser;
                                bool useMachineKeyForCreate = ebXZmUiWnK();
                                if (useMachineKeyForCreate)
                                {
                                    registryKey = Registry.LocalMachine;
                                }
                                registryKey2 = registryKey.CreateSubKey(text + name);
                            }
                            registryKey = Registry.CurrentUser;
                            bool useMachineKeyForWrite = ebXZmUiWnK();
                            if (useMachineKeyForWrite)
                            {
                                registryKey = Registry.LocalMachine;
                            }
                            registryKey2 = registryKey.OpenSubKey(text + name, true);
                            bool keyOpened = registryKey2 != null;
                            if (keyOpened)
                            {
                                registryKey2.SetValue(Support.StringTable.eRBOVaylL(12322), usageState.e2RhXPIW3b(encryptionKey, encryptionIv));
                                registryKey2.Close();
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            bool hasAssemblyFile = Support.StringTable.esS2do6oE(ownerType.Assembly).ToString().Length > 0 && File.Exists(Support.StringTable.esS2do6oE(ownerType.Assembly).ToString());
                            if (hasAssemblyFile)
                            {
                                TrialLicenseProvider.efvZXcjpuX(Path.GetDirectoryName(Support.StringTable.esS2do6oE(ownerType.Assembly).ToString()), TrialLicenseProvider.eZZOXj57qg, usageState.e2RhXPIW3b(encryptionKey, encryptionIv));
                            }
                        }
                        catch
                        {
                        }
                        try
                        {
                            FileStream fileStream = new FileStream(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + TrialLicenseProvider.eEPiCHvVtAyKXuYdP9.ed5OYH9qKd + TrialLicenseProvider.eZZOXj57qg, FileMode.Create, FileAccess.ReadWrite);
                            byte[] bytes = Encoding.Unicode.GetBytes(usageState.e2RhXPIW3b(encryptionKey, encryptionIv));
                            fileStream.Write(bytes, 0, bytes.Length);
                            fileStream.Close();
                        }
                        catch
                        {
                        }
                    }
                    bool isExpired = usageState.ecUhFwjC9i > settings.egaQBRekDb;
                    if (isExpired)
                    {
                        bool hasRegistryCheck = TrialLicenseProvider.RegistryCheckState.elspNkJdwE != null;
                        if (hasRegistryCheck)
                        {
                            TrialLicenseProvider.RegistryCheckState.elspNkJdwE.UsageCount++;
                        }
                        this.UsageCount++;
                        bool shouldTrigger = (settings.eRUQVgCGpr && TriggerCount == UsageCount) || (!settings.eRUQVgCGpr && UsageCount > 0);
                        if (shouldTrigger)
                        {
                            try
                            {
                                bool strictMode = settings != null && settings.eNthCs5PFX;
                                if (strictMode)
                                {
                                    LicenseHost.State().FHOENKMDFKBMEICGDAMCHGGCFAPHBIPHDJAN(HostBridge.HostActionCode.ExpiredLocked);
                                }
                                else
                                {
                                    LicenseHost.State().FHOENKMDFKBMEICGDAMCHGGCFAPHBIPHDJAN(HostBridge.HostActionCode.Expired);
                                }
                                bool isRegistered = LicenseHost.State().IHDFHFIGEGOHOHJEPJDBJPJPECGCHLGKKMLM() == HostBridge.HostStatusCode.Registered;
                                if (isRegistered)
                                {
                                    LicenseHost.State().HBKJPDKEMIGGOHDDPFKEFCKDBAGCEPFELEDE(LicenseHost.State().FJDCFMKGDFEBIJACHKHANJOBGNLEDIHOJGAO());
                                }
                                bool isTrial = LicenseHost.State().IHDFHFIGEGOHOHJEPJDBJPJPECGCHLGKKMLM() == HostBridge.HostStatusCode.Trial;
                                if (isTrial)
                                {
                                    LicenseHost.State().HNLBBCFHAAEPHHHKOEHDDFGDIKDMKBKAFPAI(LicenseHost.State().FJDCFMKGDFEBIJACHKHANJOBGNLEDIHOJGAO());
                                }
                                DailyTimer.Dispose();
                                bool showNotice = settings.eDfQ7eUmPb;
                                if (showNotice)
                                {
                                    int remainingDays = settings.egaQBRekDb - usageState.ecUhFwjC9i;
                                    bool isNegative = remainingDays < 0;
                                    if (isNegative)
                                    {
                                        remainingDays = 0;
                                    }
                                    string message = settings.ePnQ96qQRv;
                                    message = message.Replace(TrialLicenseProvider.eEPiCHvVtAyKXuYdP9.esLOUwbGaB, usageState.ecUhFwjC9i.ToString());
                                    message = message.Replace(TrialLicenseProvider.eEPiCHvVtAyKXuYdP9.e71OMW2CJ0, settings.egaQBRekDb.ToString());
                                    message = message.Replace(TrialLicenseProvider.eEPiCHvVtAyKXuYdP9.eIdOnYQVeK, remainingDays.ToString());
                                    bool lockWindow = settings.eKUQ50EbSe;
                                    if (lockWindow)
                                    {
                                        TrialLicenseProvider.er638NwkrbfHnyqE4a.ePGp7sfuU3 = new Timer(new TimerCallback(new TrialLicenseProvider.er638NwkrbfHnyqE4a().eV6pRqD3uU), null, 90000, 30000);
                                        try
                                        {
                                            TrialLicenseProvider.elgZBu2a3j(Process.GetCurrentProcess().MainWindowHandle, false);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    TrialLicenseProvider.ShowMessage(message);
                                }
                                bool closeApplication = settings.eKUQ50EbSe;
                                if (closeApplication)
                                {
                                    try
                                    {
                                        TrialLicenseProvider.e9JZ8ljv2t(TrialLicenseProvider.elCZPnoTiS(), 1);
                                    }
                                    catch
                                    {
                                    }
                                    return;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                finally
                {
                    bool releaseLock = lockTaken;
                    if (releaseLock)
                    {
                        Monitor.Exit(lockObject);
                    }
                }
            }

            internal static DailyCheckState Instance;

            internal Timer DailyTimer;

            private eylgxysE3ryIvse98r settings;

            private UsageState usageState;

            internal int TriggerCount;

            internal int UsageCount;

            private Type ownerType;

            private byte[] encryptionKey;

            private byte[] encryptionIv;
        }

        private partial class PollingState
        {
            public void ReleaseTimer()
            {
                bool hasTimer = this.PollingTimer != null;
                if (hasTimer)
                {
                    this.PollingTimer.Dispose();
                }
                PollingState.Instance = null;
            }

            public PollingState(eylgxysE3ryIvse98r settings, UsageState usageState, Type ownerType, byte[] encryptionKey, byte[] encryptionIv)
            {
                this.encryptionKey = new byte[0];
                this.encryptionIv = new byte[0];
                this.settings = settings;
                this.usageState = usageState;
                this.ownerType = ownerType;
                this.encryptionKey = encryptionKey;
                this.encryptionIv = encryptionIv;
            }

            internal static PollingState Instance;

            internal Timer PollingTimer;

            private eylgxysE3ryIvse98r settings;

            private UsageState usageState;

            private Type ownerType;

            private byte[] encryptionKey;

            private byte[] encryptionIv;
        }
    }
}
