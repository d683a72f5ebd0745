/*
 * Wraps RestSharp for calls to the LinkedIn API. It builds clients signed with OAuth 1 from the
 * consumer key and secret plus the current access token, builds GET and POST requests, and turns
 * failed responses into log entries and events. Callers set AccessToken, create a client and a
 * request, and pass any failed response to ProcessError. A 401 raises OnAuthRequired, a 403 raises
 * OnLimitRateExceptionEvent, and every path logs the error and raises OnErrorMessage.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

using RestSharp;
using RestSharp.Authenticators;

using ElleLia.Common;
using ElleLia.SocialMedia;
using NLog;

namespace PelnoTro.SocialMedia.LinkedIn
{
    public class RestHelper
    {
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        #region Private fields

        private readonly string _consumerKey;
        private readonly string _consumerSecret;

        #endregion // Private fields

        #region Events

        /// <summary>
        /// Each event starts with an empty handler, so raising it with no subscribers does not
        /// throw.
        /// </summary>
        public event EventHandler<EventArgs<string>> OnErrorMessage = (param0, param1) => {};
        public event EventHandler OnAuthRequired = (param0, param1) => {};
        public event EventHandler<EventArgs<string>> OnLimitRateExceptionEvent = (param0, param1) => {};

        #endregion // Events

        public RestHelper(string consumerKey, string consumerSecret)
        {
            _consumerKey = consumerKey;
            _consumerSecret = consumerSecret;
        }

        /// <summary>
        /// Address of the LinkedIn API, from the LinkedInApiUrl application setting.
        /// </summary>
        public static string RApiUrl { get; set; } = ConfigurationManager.AppSettings["LinkedInApiUrl"] ?? "https://api.linkedin.com/";

        public AccessToken AccessToken { get; set; }

        /// <summary>
        /// AccessToken must be set first. Its token and secret are read into the authenticator when
        /// the client is built, so a client made before the token is replaced keeps signing with
        /// the old values.
        /// </summary>
        public RestSharp.RestClient CreateRestClient()
        {
            var restClient = new RestClient
            {
                BaseUrl = new Uri(RApiUrl),
                Authenticator = OAuth1Authenticator.ForProtectedResource(_consumerKey, _consumerSecret, AccessToken.Token, AccessToken.TokenSecret)
            };

            return restClient;
        }

        public RestRequest CreateGetRequest(string resource)
        {
            return new RestRequest
            {
                Resource = resource,
                Method = Method.GET
            };
        }

        public RestRequest CreatePostRequest(string resource)
        {
            return new RestRequest
            {
                Resource = resource,
                Method = Method.POST
            };
        }

        #region Handle errors

        private void UnauthorizedStatusHandler()
        {
            var sb = new StringBuilder();
            sb.Append("The access token used in this request is either invalid or has expired.");
            InvokeErrorNotification(sb.ToString());

            OnAuthRequired(this, EventArgs.Empty);
        }

        private void ForbiddenStatusHandler(IRestResponse response)
        {
            var sb = new StringBuilder();
            sb = GetCombinedErrorMessage(response);
            InvokeErrorNotification(sb.ToString());
            var error = GetErrorFromResponse(response.Content);
            OnLimitRateExceptionEvent(this, new EventArgs<string>(error));
        }


        /// <summary>
        /// Only the status code picks the branch: 401 and 403 have their own handlers, and every
        /// other code is reported as a single message.
        /// </summary>
        public void ProcessError(IRestResponse response)
        {
            var sb = new StringBuilder();

            switch (response.StatusCode)
            {
                case HttpStatusCode.Unauthorized:
                    UnauthorizedStatusHandler();
                    break;

                case HttpStatusCode.Forbidden:
                    ForbiddenStatusHandler(response);
                    break;

                default:
                    // A ResponseStatus other than Error gets the generic text plus any captured
                    // exception message. Error gets the status description and any message found
                    // in the body.
                    if (response.ResponseStatus != ResponseStatus.Error)
                    {
                        sb.AppendFormat("Error: unexpected http status");

                        if (response.ErrorException != null)
                        {
                            sb.AppendFormat(@" Exception: {0}", response.ErrorException.Message);
                        }
                    }

                    else
                    {
                        sb = GetCombinedErrorMessage(response);
                    }

                    InvokeErrorNotification(sb.ToString());

                    break;
            }
        }

        /// <summary>
        /// Logs before raising the event, so the error is already recorded if a subscriber throws.
        /// </summary>
        private void InvokeErrorNotification(string error)
        {
            RLogger.Log(LogLevel.Error, error);
            OnErrorMessage(this, new EventArgs<string>(error));
        }

        #endregion // Handle errors

        #region Private methods

        /// <summary>
        /// With a status description of Forbidden and a body message of Throttle limit reached, the
        /// result is "Status Description: Forbidden" followed directly by that message and a line
        /// break.
        /// </summary>
        private StringBuilder GetCombinedErrorMessage(IRestResponse response)
        {
            var sb = new StringBuilder();
            sb.AppendFormat("Status Description: {0}", response.StatusDescription);
            var errorRespone = GetErrorFromResponse(response.Content);
            if (!string.IsNullOrEmpty(errorRespone))
            {
                sb.AppendLine(errorRespone);
            }
            return sb;
        }

        /// <summary>
        /// Returns the text of the first message element anywhere in an XML body. An empty body
        /// returns an empty string at once. A body that is not XML, or has no message element,
        /// makes Parse or First throw; the exception is logged and an empty string is returned.
        /// </summary>
        private string GetErrorFromResponse(string content)
        {
            if (!string.IsNullOrEmpty(content))
            {
                try
                {
                    var xml = XElement.Parse(content);
                    var description = xml.Descendants("message").First();
                    return (string)description;
                }
                catch (Exception e)
                {
                    RLogger.Log(LogLevel.Error, e);
                }
            }

            return string.Empty;
        }

        #endregion // Private methods
    }
}
