/*
 * Provides OAuth 1.0 authentication for Twitter. The endpoint URLs are built on
 * TwitterGlobal.RTwitterApiUrl and no extra request parameters are added. Once an access token is
 * issued, UpdateToken calls verify_credentials with it to record the account ID, and CheckPin
 * pulls the PIN out of the authorization page's HTML.
 */
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using RestSharp;
using RestSharp.Authenticators;
using PelnoTro.SocialMedia.Infrastructure;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using ElleLia.SocialMedia;

namespace PelnoTro.SocialMedia.Twitter
{
  public class TwitterAuthenticator :OAuth10Authenticator
  {
    private static readonly Regex RPinRegex;

    #region Overrides of OAuth10Authenticator

    protected override string AccessTokenEndpointUrl
    {
      get { return TwitterGlobal.RTwitterApiUrl + "/oauth/access_token"; }
    }

    protected override string RequestTokenEndpointUrl
    {
      get { return TwitterGlobal.RTwitterApiUrl + "/oauth/request_token"; }
    }

    protected override string UserAuthorizationEndpointUrl
    {
      get { return TwitterGlobal.RTwitterApiUrl + "/oauth/authorize"; }
    }

    protected override Dictionary<string, string> CreateRequestParams()
    {
      return new Dictionary<string, string>();
    }

    /// <summary>
    /// Signs a verify_credentials request with the consumer pair plus the new token pair. On HTTP
    /// 200 the JSON "id" is stored in result.Id and returned; any other status is logged and ends
    /// in InvalidOperationException.
    /// </summary>
    protected override string UpdateToken(AccessToken result)
    {
      //https://dev.twitter.com/rest/reference/get/account/verify_credentials
      //https://dev.twitter.com/rest/reference/post/account/update_profile
      var client = new RestClient
      {
        BaseUrl = new System.Uri(TwitterGlobal.RTwitterApiUrl + "/1.1"),
        Authenticator = OAuth1Authenticator.ForProtectedResource(RConsumerKey, RConsumerSecret, result.Token, result.TokenSecret)
      };

      var request = new RestRequest { Resource = "/account/verify_credentials.json", Method = Method.GET };
      IRestResponse response = client.Execute(request);

      if (response.StatusCode == HttpStatusCode.OK)
      {
        var json = JObject.Parse(response.Content);
        result.Id = json["id"].ToString();
        return result.Id;
      }

      RLogger.Log(LogLevel.Error, string.Format("authenticator.UpdateToken -> UserId can't detected. Can't get id from {0}", response.StatusDescription));
      throw new System.InvalidOperationException();
    }

    /// <summary>
    /// Takes the text of the first kbd element that has at least one character after the tag name,
    /// e.g. &lt;kbd class="x"&gt;1234&lt;/kbd&gt; gives "1234"; no match or empty text yields
    /// string.Empty.
    /// </summary>
    public override string CheckPin(string html)
    {
      Match match = RPinRegex.Match(html);
      if (match.Success && !string.IsNullOrEmpty(match.Groups["pin"].Value))
      {
        return match.Groups["pin"].Value;
      }
      return string.Empty;
    }

    public override string PinMask
    {
      get { return "XXXXXXXX"; }
    }

    #endregion

    public TwitterAuthenticator(string consumerKey, string consumerSecret)
      : base(consumerKey, consumerSecret)
    {
    }

    /// <summary>
    /// The pattern is compiled once here and shared by every instance.
    /// </summary>
    static TwitterAuthenticator()
    {
      RPinRegex = new Regex(@"<kbd[^>]+>(?<pin>[^<]+)</kbd>", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
    }
  }
}
