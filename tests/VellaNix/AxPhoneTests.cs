using System.Windows.Forms;
using AxVellaNix;
using Xunit;

namespace Tests.VellaNix
{
    // No COM engine runs here, so these go through the wrapper's own code only: the event sink that
    // CreateSink registers, and the guard every forwarded member has while no control is attached.
    public class AxPhoneTests
    {
        [Fact]
        public void TransferAndCallOptionAnswersGoBackToTheEngine()
        {
            var phone = new AxPhone();
            phone.OnTransferRequest += (s, e) => e.accept = false;
            phone.OnRequestToChangeCallOptions += (s, e) => e.accept = true;
            var sink = new AxPhoneEventMulticaster(phone);

            bool transfer = true, options = false;
            sink.OnTransferRequest(null, null, ref transfer);
            sink.OnRequestToChangeCallOptions(global::VellaNix.EConnectivityMode.ECM_Bidirectional, global::VellaNix.EConnectivityMode.ECM_None, ref options);

            Assert.False(transfer);
            Assert.True(options);
        }

        [Fact]
        public void MembersThrowWhileNoControlIsAttached()
        {
            var phone = new AxPhone();
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => phone.Start());
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => phone.Accounts);
        }
    }
}
