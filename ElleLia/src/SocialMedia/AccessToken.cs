namespace ElleLia.SocialMedia
{
    /// <summary>
    /// Access token
    /// </summary>
    public class AccessToken
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AccessToken" /> class.
        /// </summary>
        public AccessToken() { }

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessToken" /> class.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="tokenSecret">The token secret.</param>
        /// <param name="displayName">Display name</param>
        public AccessToken(string token, string tokenSecret, string displayName)
        {
            this.Token = token;
            this.TokenSecret = tokenSecret;
            this.UserName = displayName;
        }

        /// <summary>
        /// Identifier at local storage
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Token
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// Token secret
        /// </summary>
        public string TokenSecret { get; set; }

        /// <summary>
        /// Display name (user name at social media)
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Unique id of connected account
        /// </summary>
        public string GuidAccount { get; set; }
    }
}
