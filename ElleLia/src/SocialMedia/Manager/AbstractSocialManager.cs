using System;
using System.Collections.Generic;
using System.Linq;

namespace ElleLia.SocialMedia.Manager
{
    /// <summary>
    /// Keeps one client per account token: UpdateAccounts adds clients for new tokens and drops
    /// those whose token is gone; PutOnline/PutOffline start and stop them all.
    /// </summary>
    public abstract class AbstractSocialManager : ISocialManager
    {
        private readonly Dictionary<string, ISocialManagerClient> _clients = new Dictionary<string, ISocialManagerClient>();
        private bool _online;

        public event EventHandler<SocialManagerEventArgs> OnConnectorAdded = delegate { };
        public event EventHandler<SocialManagerEventArgs> OnConnectorRemoved = delegate { };

        protected abstract ISocialManagerClient CreateClient(AccessToken token);

        public void UpdateAccounts(IEnumerable<AccessToken> tokens)
        {
            var list = tokens.ToList();
            lock (_clients)
            {
                foreach (var key in _clients.Keys.Where(k => list.All(t => t.Token != k)).ToList())
                {
                    var removed = _clients[key];
                    removed.Stop();
                    _clients.Remove(key);
                    OnConnectorRemoved(this, new SocialManagerEventArgs(removed));
                }

                foreach (var token in list.Where(t => !_clients.ContainsKey(t.Token)))
                {
                    var client = CreateClient(token);
                    _clients[token.Token] = client;
                    if (_online)
                    {
                        client.Start();
                    }
                    OnConnectorAdded(this, new SocialManagerEventArgs(client));
                }
            }
        }

        public void PutOnline()
        {
            lock (_clients)
            {
                _online = true;
                foreach (var client in _clients.Values.Where(c => !c.IsStarted))
                {
                    client.Start();
                }
            }
        }

        public void PutOffline()
        {
            lock (_clients)
            {
                _online = false;
                foreach (var client in _clients.Values.Where(c => c.IsStarted))
                {
                    client.Stop();
                }
            }
        }
    }
}
