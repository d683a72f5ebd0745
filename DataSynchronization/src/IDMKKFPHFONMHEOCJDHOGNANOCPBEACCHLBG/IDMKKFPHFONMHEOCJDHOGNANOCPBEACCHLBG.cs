using System;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using egkUGlTX0DmktRqHEE;

namespace IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG
{
    [global::eVCI2vV1KZOBEEkkuX.euLidThjefmnbXJffn(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = true)]
    internal static class LicenseStatus
    {
        [System.Runtime.CompilerServices.SpecialName]
        public static DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC GetLicense()
        {
            return LicenseRuntime.GetLicense();
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ GetState()
        {
            return LicenseRuntime.GetLicense().FJDCFMKGDFEBIJACHKHANJOBGNLEDIHOJGAO();
        }

        static LicenseStatus()
        {
            if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(Convert.ToBase64String(typeof(LicenseRuntime).Assembly.GetName().GetPublicKeyToken()), "te9\r\ny\u0099b\u009Epg") != "nr/PK0IjzohLL/Yqw9zJ4y6JYGbLvzuMozrbpWPQMYg=")
            {
                for (; ; )
                {
                    eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
                }
            }
        }

    }

    [global::eVCI2vV1KZOBEEkkuX.euLidThjefmnbXJffn(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = true)]
    internal partial class LicenseRuntime
    {
        [global::eVCI2vV1KZOBEEkkuX.euLidThjefmnbXJffn(Exclude = true, StripAfterObfuscation = true)]
        internal static event ABJAIJENBCPDGCFFHNFNDKEELOILLNCFEPFF Validated;

        [global::eVCI2vV1KZOBEEkkuX.euLidThjefmnbXJffn(Exclude = true, StripAfterObfuscation = true)]
        public static event LLNAHKLJDJLOLIJALALGIBICFJKLDIFAAPHG Initialized;

        internal static void RaiseInitialized()
        {
            bool lockTaken = false;
            object obj = null;
            try
            {
                Monitor.Enter(obj = eV2KpXFBxUd2YTmGSA.ejTOOSQJ80, ref lockTaken);
                if (LicenseRuntime.Initialized != null)
                {
                    if (LicenseRuntime.InitializedTimer != null)
                    {
                        LicenseRuntime.InitializedTimer.Change(-1, -1);
                        LicenseRuntime.InitializedTimer = null;
                    }
                    LicenseRuntime.Initialized();
                }
                else if (LicenseRuntime.InitializedTimer == null)
                {
                    LicenseRuntime.InitializedTimer = new Timer(new TimerCallback(LicenseRuntime.OnInitializedTimer), null, 2000, 2000);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(obj);
                }
            }
        }

        internal static void OnInitializedTimer(object state)
        {
            bool lockTaken = false;
            object obj = null;
            try
            {
                Monitor.Enter(obj = eV2KpXFBxUd2YTmGSA.ejTOOSQJ80, ref lockTaken);
                if (LicenseRuntime.Initialized != null && LicenseRuntime.InitializedTimer != null)
                {
                    LicenseRuntime.InitializedTimer.Change(-1, -1);
                    LicenseRuntime.InitializedTimer = null;
                    LicenseRuntime.Initialized();
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(obj);
                }
            }
        }

        internal static void RaiseValidated()
        {
            if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(104))
            {
                if (!LicenseRuntime.MarkedMethodsInvoked)
                {
                    LicenseRuntime.MarkedMethodsInvoked = true;
                    string attributeTypeName = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(14768);
                    string attributeFeature = eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(14848);
                    try
                    {
                        Type[] types = typeof(LicenseRuntime).Assembly.GetTypes();
                        for (int i = 0; i < types.Length; i++)
                        {
                            object[] customAttributes = types[i].GetCustomAttributes(false);
                            bool isMarked = false;
                            for (int j = 0; j < customAttributes.Length; j++)
                            {
                                if (customAttributes[j].GetType().FullName == attributeTypeName && ((System.Reflection.ObfuscationAttribute)customAttributes[j]).Feature == attributeFeature)
                                {
                                    isMarked = true;
                                    break;
                                }
                            }
                            if (isMarked)
                            {
                                MethodInfo[] methods = types[i].GetMethods();
                                foreach (MethodInfo methodInfo in methods)
                                {
                                    customAttributes = methodInfo.GetCustomAttributes(false);
                                    for (int k = 0; k < customAttributes.Length; k++)
                                    {
                                        if (customAttributes[k].GetType().FullName == attributeTypeName && ((System.Reflection.ObfuscationAttribute)customAttributes[k]).Feature == attributeFeature)
                                        {
                                            methodInfo.Invoke(null, new object[0]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                bool lockTaken = false;
                object obj = null;
                try
                {
                    Monitor.Enter(obj = eV2KpXFBxUd2YTmGSA.ejTOOSQJ80, ref lockTaken);
                    if (LicenseRuntime.Validated != null)
                    {
                        if (LicenseRuntime.ValidatedTimer != null)
                        {
                            LicenseRuntime.ValidatedTimer.Change(-1, -1);
                            LicenseRuntime.ValidatedTimer = null;
                        }
                        LicenseRuntime.Validated();
                    }
                    else if (LicenseRuntime.ValidatedTimer == null)
                    {
                        LicenseRuntime.ValidatedTimer = new Timer(new TimerCallback(LicenseRuntime.OnValidatedTimer), null, 2000, 2000);
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(obj);
                    }
                }
            }
        }

        internal static void OnValidatedTimer(object state)
        {
            bool lockTaken = false;
            object obj = null;
            try
            {
                Monitor.Enter(obj = eV2KpXFBxUd2YTmGSA.ejTOOSQJ80, ref lockTaken);
                if (LicenseRuntime.Validated != null && LicenseRuntime.ValidatedTimer != null)
                {
                    LicenseRuntime.ValidatedTimer.Change(-1, -1);
                    LicenseRuntime.ValidatedTimer = null;
                    LicenseRuntime.Validated();
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(obj);
                }
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public static DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC GetLicense()
        {
            bool lockTaken = false;
            DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC result;
            object obj = null;
            try
            {
                Monitor.Enter(obj = eV2KpXFBxUd2YTmGSA.ejTOOSQJ80, ref lockTaken);
                if (!LicenseRuntime.LicenseLoaded && !LicenseRuntime.LicenseSuppressed)
                {
                    new eV2KpXFBxUd2YTmGSA().ei3ZhoAJbs(LicenseManager.CurrentContext, typeof(MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ), null, true, false, false, false, "", "", null, false, false, false);
                    LicenseRuntime.RaiseValidated();
                }
                result = LicenseRuntime.CurrentLicense;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(obj);
                }
            }
            return result;
        }

        public static void SaveLicenseKey(string key)
        {
            SaveLicenseKey(eV2KpXFBxUd2YTmGSA.eLdZ0CCJnJ(key));
        }

        public static void SaveLicenseKey(byte[] key)
        {
            try
            {
                LicenseContext currentContext = LicenseManager.CurrentContext;
                if (currentContext != null)
                {
                    currentContext.SetSavedLicenseKey(typeof(MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ), Convert.ToBase64String(key));
                }
            }
            catch
            {
            }
            string text = eV2KpXFBxUd2YTmGSA.eG6WxsHu7(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(14890));
            try
            {
                string filePath = eV2KpXFBxUd2YTmGSA.eBjYeP6qH(text);
                eV2KpXFBxUd2YTmGSA.ei1Zu8KuvR(filePath, key);
            }
            catch (Exception)
            {
                try
                {
                    string filePath2 = eV2KpXFBxUd2YTmGSA.er2sltyuK(text);
                    eV2KpXFBxUd2YTmGSA.ei1Zu8KuvR(filePath2, key);
                }
                catch
                {
                }
            }
        }

        public static byte[] GetLicenseKeyBytes()
        {
            return eV2KpXFBxUd2YTmGSA.euiOB7FvDp;
        }

        public static void ApplyLicenseKey(string value)
        {
            bool lockTaken = false;
            object obj = null;
            try
            {
                Monitor.Enter(obj = eV2KpXFBxUd2YTmGSA.ejTOOSQJ80, ref lockTaken);
                new eV2KpXFBxUd2YTmGSA().ei3ZhoAJbs(LicenseManager.CurrentContext, typeof(MCKEGGFDDCJFEOKLCIGIAFLAFKGIIFAGLNFD), null, true, true, false, false, "", value, null, false, false, false);
                LicenseRuntime.RaiseValidated();
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(obj);
                }
            }
        }

        public static void ApplyLicenseKey(byte[] value)
        {
            bool lockTaken = false;
            object obj = null;
            try
            {
                Monitor.Enter(obj = eV2KpXFBxUd2YTmGSA.ejTOOSQJ80, ref lockTaken);
                new eV2KpXFBxUd2YTmGSA().ei3ZhoAJbs(LicenseManager.CurrentContext, typeof(MCKEGGFDDCJFEOKLCIGIAFLAFKGIIFAGLNFD), null, true, true, false, false, "", "", value, false, false, false);
                LicenseRuntime.RaiseValidated();
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(obj);
                }
            }
        }

        public LicenseRuntime()
        {
            b.SLV0fFIsptsZtjvFft17();
        }

        static LicenseRuntime()
        {
            if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(Convert.ToBase64String(typeof(MCKEGGFDDCJFEOKLCIGIAFLAFKGIIFAGLNFD).Assembly.GetName().GetPublicKeyToken()), "c\u009Ds\r\nzn\u0089f78") != "lTE8+GPfwXZtdL1I9xe0kqRRj9X6ZDHfaDghnvgU4fo=")
            {
                for (; ; )
                {
                    eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
                }
            }
            b.SLV0fFIsptsZtjvFft17();
            LicenseRuntime.CurrentLicense = new DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC();
            LicenseRuntime.LicenseLoaded = false;
            LicenseRuntime.LicenseSuppressed = false;
            LicenseRuntime.ValidatedTimer = null;
            LicenseRuntime.InitializedTimer = null;
            LicenseRuntime.MarkedMethodsInvoked = false;
        }

        private static DMJHBPBOCLIPMNFDCIHCKLDLBMHPALMKDFPC CurrentLicense;

        internal static bool LicenseLoaded;

        internal static bool LicenseSuppressed;

        internal static Timer ValidatedTimer;

        internal static Timer InitializedTimer;

        internal static bool MarkedMethodsInvoked;
    }

    [global::eVCI2vV1KZOBEEkkuX.euLidThjefmnbXJffn(Exclude = true, ApplyToMembers = true, StripAfterObfuscation = true)]
    internal class LicenseActivation
    {
        public static bool ShowRegistrationMessage()
        {
            eV2KpXFBxUd2YTmGSA.ShowMessage(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(15724));
            return false;
        }

        public static bool ShowActivationMessage()
        {
            eV2KpXFBxUd2YTmGSA.ShowMessage(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(15856));
            return false;
        }

        public static string GetMachineCode()
        {
            bool lockTaken = false;
            string result;
            object obj = null;
            try
            {
                Monitor.Enter(obj = eV2KpXFBxUd2YTmGSA.ejTOOSQJ80, ref lockTaken);
                LicenseActivation.MachineCode = "";
                new eV2KpXFBxUd2YTmGSA().ei3ZhoAJbs(null, typeof(MCKEGGFDDCJFEOKLCIGIAFLAFKGIIFAGLNFD), null, true, false, true, false, "", "", null, false, false, false);
                LicenseRuntime.GetLicense().FHOENKMDFKBMEICGDAMCHGGCFAPHBIPHDJAN(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ.NNIAIMEBKACEENAOGMOLGPLGOHPGHHPJKMA);
                LicenseRuntime.GetLicense().HNLBBCFHAAEPHHHKOEHDDFGDIKDMKBKAFPAI(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ.NNIAIMEBKACEENAOGMOLGPLGOHPGHHPJKMA);
                LicenseRuntime.GetLicense().HBKJPDKEMIGGOHDDPFKEFCKDBAGCEPFELEDE(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ.NNIAIMEBKACEENAOGMOLGPLGOHPGHHPJKMA);
                result = LicenseActivation.MachineCode;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(obj);
                }
            }
            return result;
        }

        public static string GetMachineCode(bool bLTime, bool bActive, bool bLUser, bool bSN, bool bNet, bool bHardWareCode)
        {
            bool lockTaken = false;
            string result;
            object obj = null;
            try
            {
                Monitor.Enter(obj = eV2KpXFBxUd2YTmGSA.ejTOOSQJ80, ref lockTaken);
                LicenseActivation.MachineCode = "";
                new eV2KpXFBxUd2YTmGSA().ei3ZhoAJbs(null, typeof(MCKEGGFDDCJFEOKLCIGIAFLAFKGIIFAGLNFD), null, true, false, true, false, eV2KpXFBxUd2YTmGSA.erxZ60Wnmj(bLTime, bActive, bLUser, bSN, bNet, bHardWareCode), "", null, false, false, false);
                LicenseRuntime.GetLicense().FHOENKMDFKBMEICGDAMCHGGCFAPHBIPHDJAN(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ.NNIAIMEBKACEENAOGMOLGPLGOHPGHHPJKMA);
                LicenseRuntime.GetLicense().HNLBBCFHAAEPHHHKOEHDDFGDIKDMKBKAFPAI(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ.NNIAIMEBKACEENAOGMOLGPLGOHPGHHPJKMA);
                LicenseRuntime.GetLicense().HBKJPDKEMIGGOHDDPFKEFCKDBAGCEPFELEDE(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ.NNIAIMEBKACEENAOGMOLGPLGOHPGHHPJKMA);
                result = LicenseActivation.MachineCode;
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(obj);
                }
            }
            return result;
        }

        public static bool ActivateSerial(string ProductSN)
        {
            object obj = null;
            bool lockTaken = false;
            bool result;
            try
            {
                Monitor.Enter(obj = eV2KpXFBxUd2YTmGSA.ejTOOSQJ80, ref lockTaken);
                if (new eV2KpXFBxUd2YTmGSA().ei3ZhoAJbs(null, typeof(MCKEGGFDDCJFEOKLCIGIAFLAFKGIIFAGLNFD), null, true, false, false, true, ProductSN, "", null, false, false, false) != null)
                {
                    LicenseRuntime.GetLicense().FHOENKMDFKBMEICGDAMCHGGCFAPHBIPHDJAN(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ.MBDGDOGALIICBJCPIGJFHIBGNFLINKFILLBM);
                    LicenseRuntime.GetLicense().HNLBBCFHAAEPHHHKOEHDDFGDIKDMKBKAFPAI(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ.MBDGDOGALIICBJCPIGJFHIBGNFLINKFILLBM);
                    LicenseRuntime.GetLicense().HBKJPDKEMIGGOHDDPFKEFCKDBAGCEPFELEDE(IDMKKFPHFONMHEOCJDHOGNANOCPBEACCHLBG.MIKCGMKIJIDHFNEMLMFNAPELLCPPBKOEOFOJ.MBDGDOGALIICBJCPIGJFHIBGNFLINKFILLBM);
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(obj);
                }
            }
            return result;
        }

        public LicenseActivation()
        {
            b.SLV0fFIsptsZtjvFft17();
        }

        static LicenseActivation()
        {
            if (eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eCJXyQmvT(Convert.ToBase64String(typeof(MCKEGGFDDCJFEOKLCIGIAFLAFKGIIFAGLNFD).Assembly.GetName().GetPublicKeyToken()), "") != "tg838bXTE7DJwewhgBP5uHYuWPH0TXk6at8oN55OOdo=")
            {
                for (; ; )
                {
                    eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.ce4DmfsmSrOT856tDgfrkMb();
                }
            }
            b.SLV0fFIsptsZtjvFft17();
            LicenseActivation.MachineCode = "";
        }

        internal static string MachineCode;
    }
}
