using GUI.Enums;
using GUI.Infrastructure.SystemStatistic;
using GUI.WPF.Registration;
using Xunit;

namespace Tests.GUISignIn
{
    /// <summary>
    /// The vendor account's sign-in against the statistics/token stand-in. Its end, KomnicatorAccountChecked, is
    /// raised only after the WPF main view model shows the account's presence, which Mono can't load: the test
    /// stops at the token status that GwtalkProfile turns into OK or Error.
    /// </summary>
    [Collection("DataStore")]
    public class SignInTests
    {
        public SignInTests(Tests.DataStore.StoreFixture fixture)
        {
        }

        [Fact]
        public void AWrongPasswordIsRefusedAndAHeldUserGetsAToken()
        {
            using (var vendor = new VendorSignIn())
            {
                Assert.Equal(TokenStatus.Error, vendor.Check("wrong"));
                Assert.Equal(TokenStatus.Ok, vendor.Check(VendorSignIn.Password));
            }
        }

        [Fact]
        public void ARegistrationSignInFillsTheProfilesXmppAndSipAccounts()
        {
            using (new VendorSignIn())
            {
                var profile = new global::GarviDex.TorbeLioManager();
                var result = RegistrationResult.Retry;

                Assert.Equal(EnuSignInResult.OK, RegistrationStaticMethods.NewServiceSignIn(ref profile, ref result, VendorSignIn.User, VendorSignIn.Password));
                Assert.Equal(new[] { "grace", "127.0.0.1", "grace", "127.0.0.1" }, new[] { profile.ImList[0].UserID, profile.ImList[0].Host, profile.Sip[0].UserID, profile.Sip[0].Host });
            }
        }
    }
}
