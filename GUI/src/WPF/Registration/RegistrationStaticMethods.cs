/*
 * Runs a registration wizard as a chain of modal windows: a welcome dialog, then a registration
 * window, then a completion dialog. All three share one RegistrationModel, and its DialogResult
 * decides which window comes next. ShowWizard clears the shared StaticRegistrationData before and
 * after the run, and repeats the chain whenever the registration window ends with Back. The class
 * also checks names and e-mail addresses. Its sign-in path asks two web services about an existing
 * account, then copies the decrypted account data into the profile manager.
 */
using System;
using System.Net;
using System.Windows;
using NLog;
using GUI.eu.ralrelix.sms;
using ElleLia.Security;
using GUI.Enums;

namespace GUI.WPF.Registration
{
    public static class RegistrationStaticMethods
    {
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        public static IWebProxy WebProxy;

        /// <summary>
        /// The wizard only runs when a new profile is needed and registration was not skipped;
        /// otherwise the method only clears the shared data.
        /// </summary>
        public static void ShowWizard(GarviDex.TorbeLioManager profileManager,RegistrationStart registrationStart)
        {
            StaticRegistrationData.Clear();

            if (profileManager.NeedCreateNewProfile && !profileManager.RegistrationSkipped)
            {
                bool resStartAgain;
                // Each pass restarts at the welcome screen. StaticRegistrationData is not cleared
                // between passes, so values entered earlier survive a Back.
                do
                {
                    resStartAgain = WizardFormWork(profileManager, registrationStart);
                } while (resStartAgain);
            }

            StaticRegistrationData.Clear();
        }
        /// <summary>
        /// Returns true only when the registration window ends with Back. Every other outcome,
        /// including leaving the welcome dialog without GoFurther, ends the wizard.
        /// </summary>
        private static bool WizardFormWork(GarviDex.TorbeLioManager profileManager, RegistrationStart registrationStart)
        {
            bool resStartAgain = false;
            Welcome welcome =new Welcome();

            // A new model is built on each pass, so any state held in the model does not carry
            // over after Back.
            RegistrationModel rModel = new RegistrationModel(profileManager, registrationStart);
            WelcomeViewModel welcomeViewModel = new WelcomeViewModel(registrationStart, welcome, rModel);
            welcome.DataContext = welcomeViewModel;
            welcome.ShowDialog();

            if (rModel.DialogResult != RegistrationResult.GoFurther)
                return resStartAgain;

            welcome.Close();
            // InitModel is called before the registration window and again before the completion
            // dialog.
            rModel.InitModel();

            RegistrationWindow rWindow = new RegistrationWindow();
            RegistrationViewModel registrationViewModel = new RegistrationViewModel(registrationStart, rWindow, rModel);
            rWindow.DataContext = registrationViewModel;
            rWindow.ShowDialog();

            // Results other than Back and GoFurther leave resStartAgain false, so the wizard ends.
            switch (rModel.DialogResult)
            {
                case RegistrationResult.Back:
                {
                    resStartAgain = true;
                    break;
                }
                case RegistrationResult.GoFurther:
                {
                    rModel.InitModel();

                    CompleteRegistration completeRegistration = new CompleteRegistration();

                    CompleteRegistrationViewModel completeRegistrationViewModel = new CompleteRegistrationViewModel(registrationStart, completeRegistration, rModel);
                    completeRegistration.DataContext = completeRegistrationViewModel;
                    completeRegistration.ShowDialog();

                    completeRegistration?.Close();

                    break;
                }
            }
            return resStartAgain;
        }

        /// <summary>
        /// The name must not be null. A whitespace-only value such as "  " trims to length 0 and
        /// fails.
        /// </summary>
        public static bool NameValidating(string name)
        {
            return name.Trim().Length != 0;
        }

        public static bool MailValidating(string eMail)
        {
            bool res = true;
            string mail = string.Empty;

            if (eMail != null && Convert.ToString(eMail)!=string.Empty)
                mail = Convert.ToString(eMail);

            var match =
                System.Text.RegularExpressions.Regex.Match(
                                                            mail.Trim(),
                                                            "^[-" + @"\" +
                                                            "w\\+\\._]+@[-" + @"\" +
                                                            "w]+(\\.[a-zA-Z]{2,})+$",
                                                            System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            if (!match.Success) res = false;

            return res;

        }

        /// <summary>
        /// Does nothing for a null node. Otherwise it decrypts the returned customer data with the
        /// same key used for the request and overwrites the profile. The IM and SIP lists are each
        /// replaced by a single enabled entry, and the language is fixed to "EN".
        /// </summary>
        public static void FillProfilerFromResult(ref GarviDex.TorbeLioManager profileManager, System.Xml.XmlNode xmlNode, string locCryptPassword)
        {
            if (xmlNode != null)
            {
                GarviDex.Objects.CustomerInfo ci = GarviDex.Objects.CustomerInfo.ConvertNode<GarviDex.Objects.CustomerInfo>(xmlNode);
                ci.ApplyDecrypting(locCryptPassword);
                profileManager.GWTalkAcc.UserID = ci.Name;
                profileManager.Email = ci.Name;

                profileManager.FullName = ci.FullName;
                profileManager.UnlockKey = ci.UnlockKey;
                profileManager.Language = "EN";

                profileManager.ImList.Clear();
                GarviDex.Objects.TorbeLioIM imGWTalk = new GarviDex.Objects.TorbeLioIM();
                imGWTalk.UserID = ci.XMPPUserName;
                imGWTalk.Enabled = true;
                imGWTalk.Host = ci.XMPPDomain;
                bool xres;
                // An unparseable SSL flag falls back to false, and an unparseable port falls back
                // to 5222, the standard XMPP client port.
                if (!bool.TryParse(ci.XMPPUseSSL, out xres)) xres = false;
                imGWTalk.UseSSL = xres;
                int xportr;
                if (!int.TryParse(ci.XMPPPort, out xportr)) xportr = 5222;
                imGWTalk.Port = xportr;
                profileManager.ImList.Add(imGWTalk);



                profileManager.Sip.Clear();
                profileManager.Sip.Add(new GarviDex.Objects.TorbeLioSip());
                profileManager.Sip[0].Name = ci.FullName;
                profileManager.Sip[0].UserID = ci.SIPUserName;
                profileManager.Sip[0].Host = ci.SIPDomain;
                // Passwords are not set here; NewServiceSignIn fills them in after this returns.
                profileManager.Sip[0].DialingPlan = string.Empty;
                profileManager.Sip[0].IsDefault = true;
                profileManager.Sip[0].Enabled = true;
            }
        }

        /// <summary>
        /// Steps run in order: e-mail lookup, encrypted login check, then a registration request.
        /// An unknown e-mail or a failed login returns eMailOrPasswordIncorrect and leaves
        /// dialogResult as it was. Exceptions and a null reply set dialogResult to Retry and return
        /// Error. Success sets it to SignIn.
        /// </summary>
        public static EnuSignInResult NewServiceSignIn(ref GarviDex.TorbeLioManager profileManager, ref RegistrationResult dialogResult, string eMail, string password)
        {
            using (var gwTalkService = WebHelper.GetGwtalkService())
            {
                try
                {
                    if (!gwTalkService.EmailExist(eMail))
                        return EnuSignInResult.eMailOrPasswordIncorrect;
                }
                catch (Exception ex)
                {
                    RLogger.Log(LogLevel.Error, ex);
                    dialogResult = RegistrationResult.Retry;
                    return EnuSignInResult.Error;
                }


                // A fresh GUID string on each call is the key for encrypting e-mail and password.
                // It is sent with them and later decrypts the returned customer data.
                string cryptPassword = Guid.NewGuid().ToString();
                string xmail = CryptWorks.RijndaelEncrypt(eMail, cryptPassword);
                string xpassword = CryptWorks.RijndaelEncrypt(password, cryptPassword);
                try
                {
                    using (SMSService smsService = WebHelper.GetSmsService())
                    {
                        if (!smsService.LoginExistCrypt(xmail, xpassword, cryptPassword))
                            return EnuSignInResult.eMailOrPasswordIncorrect;
                    }
                }
                catch (Exception ex)
                {
                    RLogger.Log(LogLevel.Error, ex);
                    dialogResult = RegistrationResult.Retry;
                    return EnuSignInResult.Error;
                }

                System.Xml.XmlNode nod;
                try
                {
                    // Only the e-mail and the key carry user data in this request; the other text
                    // fields are blank.
                    nod = gwTalkService.GWT_RegistrationNew(eMail, string.Empty, string.Empty, string.Empty, DateTime.Now, string.Empty, true, cryptPassword);
                    if (nod != null)
                    {
                        RegistrationStaticMethods.FillProfilerFromResult(ref profileManager, nod, cryptPassword);
                    }
                    else
                    {
                        // A null reply is treated like a service failure, but nothing is logged.
                        dialogResult = RegistrationResult.Retry;
                        return EnuSignInResult.Error;
                    }
                }
                catch (Exception ex)
                {
                    RLogger.Log(LogLevel.Error, ex);
                    dialogResult = RegistrationResult.Retry;
                    return EnuSignInResult.Error;
                }
                // The plain password goes into the profile. After FillProfilerFromResult, each
                // list holds exactly one entry, so both copies below are made.
                profileManager.GWTalkAcc.Password = password;

                if (profileManager.ImList.Count > 0)
                    profileManager.ImList[0].Password = password;
                if (profileManager.Sip.Count > 0)
                    profileManager.Sip[0].Password = password;

                dialogResult = RegistrationResult.SignIn;
            }
            return EnuSignInResult.OK;
        }

    }
}
