using System;
using System.ComponentModel;
using CommunicationProviders;
using CommunicationProviders.Providers.LibPurple;
using ElleLia.Enums;
using LibPurpleObject;
using Xunit;

namespace Tests.CommunicationProviders
{
    public class PurpleProviderTests
    {
        // Every libpurple job (XMPP log-in, buddies and presence, messages with their history, file
        // transfers) starts with the core, which is behind the trial check that grants nothing here.
        [Fact]
        public void StartAsTheGuiDoesIsStoppedByTheTrialCheck()
        {
            var provider = ProviderFactory.LibPurpleProvider;
            Exception error = null;
            InitializationState? state = null;
            provider.LibPurpleCoreError += e => error = e;
            provider.CoreInitComplite += (p, s) => state = s;

            provider.Init(false);

            Assert.Equal(InitializationState.Error, state);
            Assert.Equal(EnuProviderStatus.Shutdown, provider.Status);
            while (error.InnerException != null && !(error is LicenseException))
            {
                error = error.InnerException;
            }
            Assert.Equal(typeof(Utf8Marshaler), Assert.IsType<LicenseException>(error).LicensedType);
            provider.Shutdown();
        }

        [Fact]
        public void AccountsAreFoundByLoginIdAndServer()
        {
            var provider = new PurpleProvider { GettingAccountId = (login, host, port) => login + "@" + host + ":" + port };
            var xmpp = provider.CreateAccount("alice", "pw", "localhost", 5222, EnumLibPurpleProtocol.XMPP);
            var google = provider.CreateAccount("bob", "pw", "gmail.com", 5222, EnumLibPurpleProtocol.XMPP);
            var novell = provider.CreateAccount("carol", "pw", "gw.example", 8300, EnumLibPurpleProtocol.Novell);

            Assert.Same(xmpp, provider.GetAccount("ALICE", "localhost"));
            Assert.Same(novell, provider.GetAccount("carol", string.Empty));
            Assert.Null(provider.GetAccount("alice", "gmail.com"));
            Assert.Same(xmpp, provider.GetResolveAccountFromDB("alice@localhost:5222"));
            Assert.Same(xmpp, provider.GetXmppAccount());
            Assert.Same(google, provider.GetGoogleTalkAccount());
            Assert.Same(novell, provider.GetNovellAccount());
            Assert.Equal(2, provider.AccountsByProtocol(EnumLibPurpleProtocol.XMPP).Count);
            Assert.Empty(provider.AccountsByProtocolIsConnected(EnumLibPurpleProtocol.XMPP));
            Assert.Equal("alice@localhost", xmpp.GetFullXMPPId(xmpp.AuthName, xmpp.Domain));
            Assert.Equal("carol", novell.GetFullXMPPId(novell.AuthName, novell.Domain));

            provider.DeleteAccount(google);
            Assert.Null(provider.GetGoogleTalkAccount());
        }
    }
}
