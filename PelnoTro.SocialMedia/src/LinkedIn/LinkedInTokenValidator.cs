/*
 * Checks a LinkedIn access token by requesting the account's profile id with it. An OK status
 * counts as valid. Any other status is passed to the helper's error handling, and the error
 * messages it raises are stored in LastErrorDescription.
 */
using RestSharp;
using ElleLia.Common;
using ElleLia.SocialMedia;

namespace PelnoTro.SocialMedia.LinkedIn
{
    public class LinkedInTokenValidator : IOAuthTokenValidator
    {
        private readonly string _consumerToken;
        private readonly string _consumerSecret;
        private readonly RestHelper _helper;

        public LinkedInTokenValidator(string consumerToken, string consumerSecret)
        {
            _consumerToken = consumerToken;
            _consumerSecret = consumerSecret;
            _helper = new RestHelper(consumerToken, consumerSecret);
            _helper.OnErrorMessage += HelperOnErrorMessage;
        }

        private void HelperOnErrorMessage(object sender, EventArgs<string> e)
        {
            LastErrorDescription = e.Data;
        }

        /// <summary>
        /// Set only when the helper reports an error and not cleared by a later successful
        /// Validate.
        /// </summary>
        public string LastErrorDescription { get; private set; }

        public bool Validate(AccessToken token)
        {
            // The shared helper is given this token before the client and request are built from
            // it.
            _helper.AccessToken = token;
            var client = _helper.CreateRestClient();
            var request = _helper.CreateGetRequest("/v1/people/~:(id)");
            var response = client.Execute(request);
            if (response.StatusCode == System.Net.HttpStatusCode.OK)
            {
                return true;
            }
            _helper.ProcessError(response);
            return false;
        }
    }
}
