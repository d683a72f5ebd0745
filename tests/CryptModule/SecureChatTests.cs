using System;
using System.IO;
using CryptModule;
using Xunit;

namespace Tests.CryptModule
{
    public class SecureChatTests
    {
        // Alice opens a secure chat, Bob accepts: each ends up holding the other's public key.
        private static void Handshake(CryptProvider alice, CryptProvider bob)
        {
            var request = alice.Create(30);
            Assert.True(CryptProvider.IsSecurityProtocol(request));
            bob.ProcessProtocol(request, DateTime.Now);
            Assert.Equal(30, bob.ReceivedTimeOut);
            bob.CreateKeys();
            alice.SecureState = SecureChatState.RequestOut;
            alice.ProcessProtocol(bob.CraeteAcceptSecurityAnswer(), DateTime.Now);
        }

        [Fact]
        public void KeyExchangeThenMessageEachWay()
        {
            var alice = new CryptProvider();
            var bob = new CryptProvider();
            var requested = false;
            var accepted = false;
            bob.RequestSecureChat += (s, e) => requested = true;
            alice.AcceptedKey += (s, e) => accepted = true;
            Handshake(alice, bob);
            Assert.True(requested);
            Assert.True(accepted);

            bob.SecureState = SecureChatState.Secured;
            bob.IsSecurityMode = true;
            string received = null;
            bob.Message += (s, e) => received = ((MessageEventArgs)e).Message;
            bob.ProcessProtocol(alice.CreateEncryptMessage("hello bob"), DateTime.Now);
            Assert.Equal("hello bob", received);

            Assert.Equal("hello alice", alice.GetDecryptMessage(bob.CreateEncryptMessage("hello alice")));
        }

        [Fact]
        public void MessageOutsideSecureModeIsAnError()
        {
            var alice = new CryptProvider();
            var bob = new CryptProvider();
            Handshake(alice, bob);
            var message = false;
            var error = false;
            bob.Message += (s, e) => message = true;
            bob.Error += (s, e) => error = true;
            bob.ProcessProtocol(alice.CreateEncryptMessage("secret"), DateTime.Now);
            Assert.False(message);
            Assert.True(error);
        }

        [Fact]
        public void CancelIsIgnoredBeforeAnySecureState()
        {
            var alice = new CryptProvider();
            var bob = new CryptProvider();
            var cancelled = false;
            bob.Cancel += (s, e) => cancelled = true;
            var stop = alice.StopSecretChat();
            Assert.Equal(CryptProvider.RCancel, bob.GetProtocolCommand(stop));
            bob.ProcessProtocol(stop, DateTime.Now);
            Assert.False(cancelled);
            bob.SecureState = SecureChatState.Secured;
            bob.ProcessProtocol(stop, DateTime.Now);
            Assert.True(cancelled);
        }

        [Fact]
        public void PlainTextIsNoProtocolMessage()
        {
            Assert.False(CryptProvider.IsSecurityProtocol("just text <b>"));
            Assert.False(CryptProvider.IsSecurityProtocol("<Other/>"));
        }

        private static string FileInNewFolder(string content)
        {
            var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var path = Path.Combine(dir, "note.txt");
            File.WriteAllText(path, content);
            return path;
        }

        [Fact]
        public void FileEncryptedForPeerIsDecryptedByPeer()
        {
            var alice = new CryptProvider();
            var bob = new CryptProvider();
            Handshake(alice, bob);
            var content = new string('x', 500) + "end";
            var path = FileInNewFolder(content);

            alice.EncryptFile(path);
            var encrypted = path + ".encrypted";
            Assert.NotEqual(content, File.ReadAllText(encrypted));
            File.Delete(path);
            bob.DecryptFile(encrypted);
            Assert.Equal(content, File.ReadAllText(path));
            Directory.Delete(Path.GetDirectoryName(path), true);
        }

        [Fact]
        public void FileTransferRequestGivesItsTimeout()
        {
            var bob = new CryptProvider();
            bob.ProcessProtocol(new CryptProvider().CreateFileTransfer(45), DateTime.Now);
            Assert.Equal(45, bob.ReceivedTimeOut);
        }

        [Fact]
        public void EncryptedFileStaysWhenItsDecryptionIsCancelled()
        {
            var alice = new CryptProvider();
            var bob = new CryptProvider();
            Handshake(alice, bob);
            var path = FileInNewFolder("for bob only");
            alice.EncryptFile(path);
            File.Delete(path);

            CryptWorker.IsCancel = true;
            bob.DecryptFile(path + ".encrypted");

            Assert.True(File.Exists(path + ".encrypted"));
            Directory.Delete(Path.GetDirectoryName(path), true);
        }
    }
}
