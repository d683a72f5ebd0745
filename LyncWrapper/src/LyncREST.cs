/*
 * Builds and sends JSON REST calls through one shared LyncRequest: fetching the autodiscover root
 * and user documents, creating, updating and deleting an application, reading and setting
 * presence, listing contacts, reading events, subscribing to presence, and starting, sending and
 * ending conversations. Apart from the root request, each call targets a link the caller supplies.
 * Most blocking methods log failures and return null, false or Availability.None, and most also
 * have an async twin that reports through a callback. Extra accepted status codes are either added
 * to the shared AllowableStatuses set around a blocking call and removed in a finally block, or
 * passed to an async call as a separate set.
 */
using LyncWrapper.Args;
using LyncWrapper.Events;
using LyncWrapper.JSON;
using NLog;
using System;
using System.Collections.Generic;
using System.Net;
using RestSharp;
using RestSharp.Extensions.MonoHttp;
using LyncWrapper.Enums;
using Newtonsoft.Json.Linq;

namespace LyncWrapper
{
    /// <summary>
    /// Keeps no per-call state of its own. Each method builds a fresh RestRequest, so one instance
    /// can serve any number of calls, but all of them go through the single LyncRequest given to
    /// the constructor and share its AllowableStatuses set.
    /// </summary>
    public class LyncREST
    {
        /// <summary>
        /// One logger for the class. The catch blocks below log exceptions here instead of passing
        /// them to callers, so failures of the blocking methods show up only in this log.
        /// </summary>
        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Sent as the userAgent field of every Input body built by CreateInput.
        /// </summary>
        private const string RRUserAgen = "Komnicator";
        /// <summary>
        /// Sent as the culture field of every Input body built by CreateInput.
        /// </summary>
        private const string RCulture = "en-US";
        /// <summary>
        /// Resource path for the autodiscover root, relative to whatever base address the default
        /// client of _request uses. It is the only fixed endpoint here; every other call takes its
        /// link as a parameter.
        /// </summary>
        private const string _RootLink = "/Autodiscover/AutodiscoverService.svc/root";
        /// <summary>
        /// Does the actual HTTP work: MakeRequest, MakeRequestAsync, CreateClient and the mutable
        /// AllowableStatuses set that the blocking methods change for a single call.
        /// </summary>
        private LyncRequest _request;

        #region Constructor

        /// <summary>
        /// Rejects null at once, so every method can call _request without a null check.
        /// </summary>
        public LyncREST(LyncRequest request)
        {
            if (request == null)
                throw new ArgumentNullException("LyncRequest can't be null");
            _request = request;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Sends the root responce.
        /// </summary>
        /// <returns>The root responce.</returns>
        public virtual RootResponce SendRootResponce()
        {
            // The request uses the default GET method and is resolved against the default client
            // of _request, because no client is passed to MakeRequest.
            IRestRequest request = CreateRestRequest(_RootLink);
            request.AddHeader("Accept", "application/vnd.microsoft.rtc.autodiscover+json;v=1");
            request.RequestFormat = DataFormat.Json;
            try
            {
                // Any exception from the call or from Deserialize is logged below and turned into
                // a null return. A null result can therefore mean a failed request, an empty body
                // or JSON that did not fit RootResponce.
                IRestResponse response = _request.MakeRequest(request);
                return Deserialize<RootResponce>(response);
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
            }

            return null;
        }

        /// <summary>
        /// Creates the rest request.
        /// </summary>
        /// <returns>The rest request.</returns>
        /// <param name="path">Path.</param>
        IRestRequest CreateRestRequest(string path, Method method = Method.GET)
        {
            // Thin helper that every method in this class can use; the method defaults to GET, so
            // callers name POST or DELETE explicitly.
            IRestRequest request = new RestRequest(path, method);
            return request;
        }

        /// <summary>
        /// Sends the root responce async.
        /// </summary>
        /// <param name="callback">Callback.</param>
        public virtual void SendRootResponceAsync(Action<LyncResponseObject<RootResponce>> callback)
        {
            // Same request as SendRootResponce, but the result is delivered through callback
            // instead of being returned.
            RestRequest request = new RestRequest(_RootLink);
            request.AddHeader("Accept", "application/vnd.microsoft.rtc.autodiscover+json;v=1");
            request.RequestFormat = DataFormat.Json;
            try
            {
                // Even when callback is null the request is still sent; its reply is simply
                // dropped inside the handler.
                _request.MakeRequestAsync(request, (s) =>
                {
                    if (callback == null)
                        return;
                    RootResponce result = null;
                    try
                    {
                        // Deserialize returns null for a missing or empty body and for a
                        // SerializationException, so callback can receive a successful response
                        // object that holds null. Only other exceptions become error response
                        // objects.
                        result = Deserialize<RootResponce>(s.Response);
                        callback(new LyncResponseObject<RootResponce>(result));
                    }
                    catch (Exception e)
                    {
                        callback(new LyncResponseObject<RootResponce>(e));
                    }
                });
            }
            catch (Exception e)
            {
                // Covers exceptions thrown while starting the async call, before any reply
                // arrives. These are both logged and reported, so callback sees every failure
                // either here or in the handler.
                RLogger.Log(LogLevel.Error, e);
                if (callback != null)
                    callback(new LyncResponseObject<RootResponce>(e));
            }
        }

        /// <summary>
        /// Deserialize the specified response.
        /// </summary>
        /// <returns>The deserialize.</returns>
        /// <param name="response">Response.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        T Deserialize<T>(IRestResponse response)
        {
            // Starts as default(T), so reference types come back as null whenever the steps below
            // do not complete.
            T result = default(T);
            if (response != null)
            {
                // An empty body is a normal outcome for some calls, so it returns the default
                // instead of failing inside the deserializer.
                if (string.IsNullOrEmpty(response.Content))
                    return result;
                RestSharp.Deserializers.JsonDeserializer deserializer = new RestSharp.Deserializers.JsonDeserializer();
                try
                {
                    // Only SerializationException is caught here. Any other exception propagates
                    // to the caller, which is why every caller wraps this call in its own try.
                    result = deserializer.Deserialize<T>(response);
                }
                catch (System.Runtime.Serialization.SerializationException e)
                {
                    RLogger.Log(LogLevel.Error, e);
                    // Logs the raw body next to the exception, so the text that failed to map onto
                    // T can be inspected.
                    RLogger.Log(LogLevel.Error, response.Content);
                }
            }
            return result;
        }

        /// <summary>
        /// Sends the users request.
        /// </summary>
        /// <returns>The users request.</returns>
        /// <param name="link">Link.</param>
        public virtual UsersRepounce SendUsersRequest(string link)
        {
            UsersRepounce result = null;
            // No request is sent for a null or empty link; the method returns null right away.
            if (string.IsNullOrEmpty(link))
                return result;
            // The resource is left empty because the full address comes from the client built from
            // link below, so the request goes to link itself.
            RestRequest request = new RestRequest();
            request.AddHeader("Accept", "application/vnd.microsoft.rtc.autodiscover+json;v=1");
            request.RequestFormat = DataFormat.Json;
            try
            {
                // Builds a client whose base address is link, instead of using the default client
                // of _request. This lets the call reach a host given by an earlier reply.
                RestSharp.RestClient client = _request.CreateClient(link);
                IRestResponse response = _request.MakeRequest(request, client);
                if (response != null)
                {
                    RestSharp.Deserializers.JsonDeserializer deserializer = new RestSharp.Deserializers.JsonDeserializer();
                    // Uses the deserializer directly rather than Deserialize. A
                    // SerializationException here reaches the outer catch, is logged, and results
                    // in null, the same outcome as a failed request.
                    result = deserializer.Deserialize<UsersRepounce>(response);
                }
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
            }
            return result;
        }

        /// <summary>
        /// Sends the users request async.
        /// </summary>
        /// <param name="link">Link.</param>
        /// <param name="callback">Callback.</param>
        public virtual void SendUsersRequestAsync(string link, Action<LyncResponseObject<UsersRepounce>> callback)
        {
            // An empty link is reported through callback(null) synchronously, without a response
            // object, so callers must handle a null argument as well as response objects that hold
            // an error.
            if (string.IsNullOrEmpty(link))
            {
                if (callback != null)
                    callback(null);
                return;
            }
            // An empty resource combined with a client built from link sends the request to link
            // itself, as in SendUsersRequest.
            IRestRequest request = CreateRestRequest(string.Empty);
            request.AddHeader("Accept", "application/vnd.microsoft.rtc.autodiscover+json;v=1");
            request.RequestFormat = DataFormat.Json;
            try
            {
                _request.MakeRequestAsync(request, _request.CreateClient(link), (LyncRequestCallBack response) =>
                {
                    if (callback == null)
                        return;
                    UsersRepounce result = null;
                    try
                    {
                        result = Deserialize<UsersRepounce>(response.Response);
                        callback(new LyncResponseObject<UsersRepounce>(result));
                    }
                    catch (Exception e)
                    {
                        callback(new LyncResponseObject<UsersRepounce>(e));
                    }
                });
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
                if (callback != null)
                    callback(new LyncResponseObject<UsersRepounce>(e));
            }
        }

        /// <summary>
        /// Sends the UWCA request.
        /// </summary>
        /// <returns>The UWCA request.</returns>
        /// <param name="link">Link.</param>
        public virtual ApplicationRepounce SendUWCARequest(string link)
        {
            ApplicationRepounce result = null;
            if (string.IsNullOrEmpty(link))
                return result;
            // POST with an Input body that carries a new endpointId on every call, so each call
            // sends a distinct endpointId.
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Accept", "application/json");
            request.AddParameter("Content-Type", "application/json", ParameterType.HttpHeader);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(CreateInput());
            try
            {
                RestSharp.RestClient client = _request.CreateClient(link);
                // Adds 201 Created to the shared set only for this call, right before the request;
                // the finally block removes it again even when the call throws. Every other call
                // made through the same _request in that window also sees 201 in the set.
                _request.AllowableStatuses.Add(HttpStatusCode.Created);
                IRestResponse response = _request.MakeRequest(request, client);
                if (response != null)
                {
                    RestSharp.Deserializers.JsonDeserializer deserializer = new RestSharp.Deserializers.JsonDeserializer();
                    // A null response from MakeRequest leaves result null, which is the value
                    // returned for every failure path of this method.
                    result = deserializer.Deserialize<ApplicationRepounce>(response);
                }
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
            }
            finally
            {
                _request.AllowableStatuses.Remove(HttpStatusCode.Created);
            }
            return result;
        }

        /// <summary>
        /// Sends the UWCA request async.
        /// </summary>
        /// <param name="link">Link.</param>
        /// <param name="callback">Callback.</param>
        public virtual void SendUWCARequestAsync(string link, Action<LyncResponseObject<ApplicationRepounce>> callback)
        {
            if (string.IsNullOrEmpty(link))
            {
                if (callback != null)
                    callback(null);
                return;
            }
            // Same request as SendUWCARequest, but 201 is passed as its own set in the call
            // instead of being added to the shared AllowableStatuses. The shared set is left
            // untouched, which suits a call that completes later.
            IRestRequest request = CreateRestRequest(string.Empty, Method.POST);
            request.AddHeader("Accept", "application/json");
            request.AddParameter("Content-Type", "application/json", ParameterType.HttpHeader);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(CreateInput());
            try
            {
                // This set lives only for this call and is handed to MakeRequestAsync with the
                // handler.
                HashSet<HttpStatusCode> codes = new HashSet<HttpStatusCode>();
                codes.Add(HttpStatusCode.Created);
                _request.MakeRequestAsync(request, _request.CreateClient(link), (LyncRequestCallBack response) =>
                {
                    if (callback == null)
                        return;
                    ApplicationRepounce result = null;
                    try
                    {
                        result = Deserialize<ApplicationRepounce>(response.Response);
                        callback(new LyncResponseObject<ApplicationRepounce>(result));
                    }
                    catch (Exception e)
                    {
                        callback(new LyncResponseObject<ApplicationRepounce>(e));
                    }
                }, codes);
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
                if (callback != null)
                    callback(new LyncResponseObject<ApplicationRepounce>(e));
            }
        }

        /// <summary>
        /// Updates the application.
        /// </summary>
        /// <returns>The application.</returns>
        /// <param name="link">Link.</param>
        public virtual ApplicationRepounce UpdateApplication(string link)
        {
            ApplicationRepounce result = null;
            if (string.IsNullOrEmpty(link))
                return result;
            // Uses the default method of RestRequest, GET, with link as the resource against the
            // default client of _request, and attaches a fresh Input body built by CreateInput.
            RestRequest request = new RestRequest(link);
            request.AddHeader("Accept", "application/json");
            request.AddParameter("Content-Type", "application/json", ParameterType.HttpHeader);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(CreateInput());
            try
            {
                IRestResponse response = _request.MakeRequest(request);
                if (response != null)
                {
                    RestSharp.Deserializers.JsonDeserializer deserializer = new RestSharp.Deserializers.JsonDeserializer();
                    // A deserializer failure goes to the catch below, so this method returns null
                    // for an empty link, a null response or any exception.
                    result = deserializer.Deserialize<ApplicationRepounce>(response);
                }
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
            }
            return result;
        }

        /// <summary>
        /// Updates the application async.
        /// </summary>
        /// <param name="link">Link.</param>
        /// <param name="callback">Callback.</param>
        public virtual void UpdateApplicationAsync(string link, Action<ApplicationRepounce> callback)
        {
            // Unlike the earlier async methods, this callback receives the bare
            // ApplicationRepounce, so errors arrive only as null and are otherwise visible just in
            // the log.
            if (string.IsNullOrEmpty(link))
            {
                if (callback != null)
                    callback(null);
                return;
            }
            IRestRequest request = CreateRestRequest(link);
            request.AddHeader("Accept", "application/json");
            request.AddParameter("Content-Type", "application/json", ParameterType.HttpHeader);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(CreateInput());
            try
            {
                _request.MakeRequestAsync(request, (LyncRequestCallBack response) =>
                {
                    if (callback == null)
                        return;
                    ApplicationRepounce result = null;
                    try
                    {
                        // An exception from Deserialize is logged, and callback still runs once
                        // with the null result.
                        result = Deserialize<ApplicationRepounce>(response.Response);
                    }
                    catch (Exception e)
                    {
                        RLogger.Log(LogLevel.Error, e);
                    }
                    callback(result);
                });
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
                if (callback != null)
                    callback(null);
            }
        }

        /// <summary>
        /// Deletes the application.
        /// </summary>
        /// <returns><c>true</c>, if application was deleted, <c>false</c> otherwise.</returns>
        /// <param name="link">Link.</param>
        public bool DeleteApplication(string link)
        {
            // Returns false without sending a request when link is null or empty.
            if (string.IsNullOrEmpty(link))
                return false;
            try
            {
                // Adds 204 No Content to the shared set before the DELETE goes out; the finally
                // block takes it out again on every path, including exceptions.
                _request.AllowableStatuses.Add(HttpStatusCode.NoContent);
                RestRequest request = new RestRequest(link, Method.DELETE);
                request.AddHeader("Accept", "application/json");
                request.AddParameter("Content-Type", "application/json", ParameterType.HttpHeader);
                IRestResponse response = _request.MakeRequest(request);
                // Any non-null response counts as success; the body is never read. An exception or
                // a null response ends in false.
                if (response != null)
                    return true;
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
            }
            finally
            {
                _request.AllowableStatuses.Remove(HttpStatusCode.NoContent);
            }
            return false;
        }

        /// <summary>
        /// Deletes the application async.
        /// </summary>
        /// <param name="link">Link.</param>
        /// <param name="callback">Callback.</param>
        public void DeleteApplicationAsync(string link, Action<bool> callback)
        {
            if (string.IsNullOrEmpty(link))
            {
                if (callback != null)
                    callback(false);
                return;
            }
            try
            {
                // The handler is built before the request so it can be passed with the 204 set in
                // one call.
                Action<LyncRequestCallBack> httpRequestCallBack = (response) =>
                {
                    if (callback == null)
                        return;
                    bool result = false;
                    try
                    {
                        // The value is read only for its side effect. If reading response.Response
                        // throws, result stays false and the exception is logged; otherwise the
                        // delete counts as done.
                        var content = response.Response;
                        result = true;
                    }
                    catch (Exception e)
                    {
                        RLogger.Log(LogLevel.Error, e);
                    }
                    callback(result);
                };

                IRestRequest request = CreateRestRequest(link, Method.DELETE);
                request.AddHeader("Accept", "application/json");
                request.AddParameter("Content-Type", "application/json", ParameterType.HttpHeader);
                HashSet<HttpStatusCode> statusCodes = new HashSet<HttpStatusCode>();
                statusCodes.Add(HttpStatusCode.NoContent);
                _request.MakeRequestAsync(request, httpRequestCallBack, statusCodes);
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
                if (callback != null)
                    callback(false);
            }
        }

        /// <summary>
        /// Makes me available.
        /// </summary>
        /// <returns>The me available.</returns>
        /// <param name="link">Link.</param>
        /// <param name="presence">Presence.</param>
        public virtual Availability MakeMeAvailable(string link, Availability presence)
        {
            // Availability.None doubles as the failure value, so a caller cannot tell a failure
            // from a request that asked for None.
            if (string.IsNullOrEmpty(link))
                return Availability.None;
            try
            {
                // 204 No Content is allowed only for this POST and removed again in the finally
                // block.
                _request.AllowableStatuses.Add(HttpStatusCode.NoContent);
                RestRequest request = new RestRequest(link, Method.POST);
                request.AddHeader("Accept", "application/json");
                request.AddParameter("Content-Type", "application/json", ParameterType.HttpHeader);
                request.RequestFormat = DataFormat.Json;
                // state is the enum name of presence as produced by ToString; supportedFormats and
                // supportedModalities are fixed lists sent on every call.
                request.AddBody(new
                {
                    contactCard = string.Empty,
                    state = presence.ToString(),
                    supportedFormats = new string[] { "Plain", "Html" },
                    supportedModalities = new string[] { "PhoneAudio", "Messaging" }
                });
                IRestResponse response = _request.MakeRequest(request);
                // The server reply is not read; any non-null response makes the method report back
                // the presence it was asked to set.
                if (response != null)
                    return presence;
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
            }
            finally
            {
                _request.AllowableStatuses.Remove(HttpStatusCode.NoContent);
            }
            return Availability.None;
        }

        /// <summary>
        /// Makes me available async.
        /// </summary>
        /// <param name="link">Link.</param>
        /// <param name="presence">Presence.</param>
        /// <param name="callback">Callback.</param>
        public virtual void MakeMeAvailableAsync(string link, Availability presence, Action<LyncResponseObject<Availability>> callback)
        {
            // An empty link yields a normal response object holding Availability.None rather than
            // an error object, so callers see it as a result, not an exception.
            if (string.IsNullOrEmpty(link))
            {
                if (callback != null)
                    callback(new LyncResponseObject<Availability>(Availability.None));
                return;
            }
            try
            {
                Action<LyncRequestCallBack> httpRequestCallBack = (response) =>
                {
                    if (callback == null)
                        return;
                    Availability result = Availability.None;
                    try
                    {
                        // Read only so that a throwing getter is caught; on success the handler
                        // reports the requested presence, not a value parsed from the reply.
                        var content = response.Response;
                        result = presence;
                        callback(new LyncResponseObject<Availability>(result));
                    }
                    catch (Exception e)
                    {
                        RLogger.Log(LogLevel.Error, e);
                        callback(new LyncResponseObject<Availability>(e));
                    }
                };
                // The accepted 204 is scoped to this call through its own set rather than the
                // shared AllowableStatuses.
                HashSet<HttpStatusCode> codes = new HashSet<HttpStatusCode>();
                codes.Add(HttpStatusCode.NoContent);
                IRestRequest request = CreateRestRequest(link, Method.POST);
                request.AddHeader("Accept", "application/json");
                request.AddParameter("Content-Type", "application/json", ParameterType.HttpHeader);
                request.RequestFormat = DataFormat.Json;
                // Same body as MakeMeAvailable, so both forms send identical requests for the same
                // presence value.
                request.AddBody(new
                {
                    contactCard = string.Empty,
                    state = presence.ToString(),
                    supportedFormats = new string[] { "Plain", "Html" },
                    supportedModalities = new string[] { "PhoneAudio", "Messaging" }
                });
                _request.MakeRequestAsync(request, httpRequestCallBack, codes);
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
                if (callback != null)
                    callback(new LyncResponseObject<Availability>(e));
            }
        }

        /// <summary>
        /// Gets the lyncpresence.
        /// </summary>
        /// <returns>The lyncpresence.</returns>
        /// <param name="link">Link.</param>
        public virtual Availability GetPresence(string link)
        {
            // Returns Availability.None without any request for a null or empty link.
            if (string.IsNullOrEmpty(link))
                return Availability.None;
            try
            {
                RestRequest request = new RestRequest(link, Method.GET);
                request.AddHeader("Accept", "application/json");
                request.AddParameter("Content-Type", "application/json", ParameterType.HttpHeader);
                request.RequestFormat = DataFormat.Json;
                // No extra status is allowed here, so only the statuses already in the shared set
                // of _request are accepted for this GET.
                IRestResponse response = _request.MakeRequest(request);
                if (response != null)
                {
                    RestSharp.Deserializers.JsonDeserializer deserializer = new RestSharp.Deserializers.JsonDeserializer();
                    // If the deserializer returns null, reading Availability throws a
                    // NullReferenceException, which the general catch logs and turns into
                    // Availability.None.
                    var presence= deserializer.Deserialize<Presence>(response);
                    return presence.Availability;
                }
            }
            catch (LyncRequestException)
            {
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
            }
            return Availability.None;
        }

        /// <summary>
        /// Gets the presence async.
        /// </summary>
        /// <param name="link">Link.</param>
        /// <param name="callback">Callback.</param>
        public virtual void GetPresenceAsync(string link, Action<Availability> callback)
        {
            // Invokes callback synchronously with Availability.None for an empty link, with no
            // request sent.
            if (string.IsNullOrEmpty(link))
            {
                if (callback != null)
                    callback(Availability.None);
                return;
            }
            try
            {
                Action<LyncRequestCallBack> httpRequestCallBack = (response) =>
                {
                    if (callback == null)
                        return;
                    Availability result = Availability.None;
                    try
                    {
                        // Deserialize returns null for an empty or unreadable body, so the next
                        // line throws and the catch leaves result at None before callback runs.
                        Presence presence = Deserialize<Presence>(response.Response);
                        result = presence.Availability;
                    }
                    catch (Exception e)
                    {
                        RLogger.Log(LogLevel.Error, e);
                    }
                    callback(result);
                };

                IRestRequest request = CreateRestRequest(link, Method.GET);
                request.AddHeader("Accept", "application/json");
                request.AddParameter("Content-Type", "application/json", ParameterType.HttpHeader);
                request.RequestFormat = DataFormat.Json;
                _request.MakeRequestAsync(request, httpRequestCallBack);
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
                if (callback != null)
                    callback(Availability.None);
            }
        }

        /// <summary>
        /// Sets the presence.
        /// </summary>
        /// <returns>The presence.</returns>
        /// <param name="presence">Presence.</param>
        /// <param name="link">Link.</param>
        public virtual Availability SetPresence(Availability presence, string link)
        {
            // A None presence is turned away here without a request, so None is never posted as an
            // availability value.
            if (presence == Availability.None || string.IsNullOrEmpty(link))
                return Availability.None;
            try
            {
                _request.AllowableStatuses.Add(HttpStatusCode.NoContent);
                RestRequest request = new RestRequest(link, Method.POST);
                request.AddHeader("Accept", "application/json");
                request.AddParameter("Content-Type", "application/json", ParameterType.HttpHeader);
                request.RequestFormat = DataFormat.Json;
                // The body has a single availability field holding the enum name, unlike the
                // larger body posted by MakeMeAvailable.
                request.AddBody(new
                {
                    availability = presence.ToString()
                });
                IRestResponse response = _request.MakeRequest(request);
                // As in MakeMeAvailable, success echoes back the requested presence rather than
                // reading the reply.
                if (response != null)
                    return presence;
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
            }
            finally
            {
                _request.AllowableStatuses.Remove(HttpStatusCode.NoContent);
            }
            return Availability.None;
        }

        /// <summary>
        /// Sets the presence async.
        /// </summary>
        /// <param name="presence">Presence.</param>
        /// <param name="link">Link.</param>
        /// <param name="callback">Callback.</param>
        public virtual void SetPresenceAsync(Availability presence, string link, Action<Availability> callback)
        {
            // Rejects None or an empty link the same way SetPresence does, but reports through
            // callback synchronously.
            if ((presence == Availability.None) || string.IsNullOrEmpty(link))
            {
                if (callback != null)
                    callback(Availability.None);
                return;
            }

            try
            {
                Action<LyncRequestCallBack> httpRequestCallBack = (response) =>
                {
                    if (callback == null)
                        return;
                    Availability result = Availability.None;
                    try
                    {
                        // Only checks that reading the response does not throw; the reply content
                        // itself is not inspected.
                        var content = response.Response;
                        result = presence;
                    }
                    catch (Exception e)
                    {
                        RLogger.Log(LogLevel.Error, e);
                    }
                    callback(result);
                };
                IRestRequest request = CreateRestRequest(link, Method.POST);
                request.AddHeader("Accept", "application/json");
                request.AddParameter("Content-Type", "application/json", ParameterType.HttpHeader);
                request.RequestFormat = DataFormat.Json;
                request.AddBody(new
                {
                    availability = presence.ToString()
                });

                // 204 is accepted for this call alone and passed along with the handler.
                HashSet<HttpStatusCode> codes = new HashSet<HttpStatusCode>();
                codes.Add(HttpStatusCode.NoContent);
                _request.MakeRequestAsync(request, httpRequestCallBack, codes);
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
                if (callback != null)
                    callback(Availability.None);
            }
        }

        /// <summary>
        /// Gets the contact.
        /// </summary>
        /// <returns>The contact.</returns>
        /// <param name="link">Link.</param>
        internal Contact GetContact(string link)
        {
            // Internal helper that returns null for an empty link, a null response or any logged
            // exception.
            if (string.IsNullOrEmpty(link))
                return null;
            try
            {
                RestRequest request = new RestRequest(link, Method.GET);
                request.AddHeader("Accept", "application/json");
                request.AddParameter("Content-Type", "application/json", ParameterType.HttpHeader);
                request.RequestFormat = DataFormat.Json;
                IRestResponse response = _request.MakeRequest(request);
                if (response != null)
                {
                    RestSharp.Deserializers.JsonDeserializer deserializer = new RestSharp.Deserializers.JsonDeserializer();
                    // A SerializationException here is caught by the general catch below, because
                    // this method does not go through Deserialize.
                    var contact = deserializer.Deserialize<Contact>(response);
                    return contact;
                }
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
            }
            return null;
        }

        /// <summary>
        /// Gets the contacts.
        /// </summary>
        /// <returns>The contacts.</returns>
        /// <param name="link">Link.</param>
        public virtual Contact[] GetContacts(string link)
        {
            // Returns null, not an empty array, when link is null or empty.
            if (string.IsNullOrEmpty(link))
                return null;
            try
            {
                RestRequest request = new RestRequest(link, Method.GET);
                request.AddHeader("Accept", "application/json");
                request.AddParameter("Content-Type", "application/json", ParameterType.HttpHeader);
                request.RequestFormat = DataFormat.Json;
                IRestResponse response = _request.MakeRequest(request);
                if (response != null)
                {
                    RestSharp.Deserializers.JsonDeserializer deserializer = new RestSharp.Deserializers.JsonDeserializer();
                    var contacts = deserializer.Deserialize<ContactsReponce>(response);
                    // Walks _embedded.contact; if the reply lacks either level, the
                    // NullReferenceException is logged and the method returns null instead of an
                    // empty array.
                    return contacts._embedded.contact.ToArray();
                }
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
            }
            return null;
        }

        /// <summary>
        /// Gets the contacts async.
        /// </summary>
        /// <param name="link">Link.</param>
        /// <param name="callback">Callback.</param>
        public virtual void GetContactsAsync(string link, Action<Contact[]> callback)
        {
            // Uses a null argument, not an empty array, for the empty-link case, which matches
            // what the handler delivers on failure.
            if (string.IsNullOrEmpty(link))
            {
                if (callback != null)
                    callback(null);
                return;
            }
            try
            {
                Action<LyncRequestCallBack> httpRequestCallBack = (response) =>
                {
                    if (callback == null)
                        return;
                    Contact[] result = null;
                    try
                    {
                        // The variable holds the whole contacts reply; a null reply or a missing
                        // _embedded or contact level throws, is logged, and leaves result null.
                        var presence = Deserialize<ContactsReponce>(response.Response);
                        result = presence._embedded.contact.ToArray();
                    }
                    catch (Exception e)
                    {
                        RLogger.Log(LogLevel.Error, e);
                    }
                    callback(result);
                };

                IRestRequest request = CreateRestRequest(link, Method.GET);
                request.AddHeader("Accept", "application/json");
                request.AddParameter("Content-Type", "application/json", ParameterType.HttpHeader);
                request.RequestFormat = DataFormat.Json;
                _request.MakeRequestAsync(request, httpRequestCallBack);
            }
            catch (Exception e)
            {
                RLogger.Log(LogLevel.Error, e);
                if (callback != null)
                    callback(null);
            }
        }

        /// <summary>
        /// Creates the input.
        /// </summary>
        /// <returns>The input.</returns>
        static Input CreateInput()
        {
            // Each call generates a new GUID for endpointId, so two Input bodies never share one;
            // culture and userAgent come from the constants above.
            return new Input()
            {
                culture = RCulture,
                endpointId = Guid.NewGuid().ToString(),
                userAgent = RRUserAgen
            };
        }

        /// <summary>
        /// Events the specified link.
        /// </summary>
        /// <returns>The events.</returns>
        /// <param name="link">Link.</param>
        public virtual LyncEventHandler Events(string link)
        {
            // Unlike most methods here, this one has no try block. Exceptions from MakeRequest
            // propagate to the caller, while a null response or empty body yields null through
            // Deserialize.
            LyncEventHandler result = null;
            if (string.IsNullOrEmpty(link))
                return null;
            IRestRequest request = CreateRestRequest(link);
            request.AddHeader("Accept", "application/json");
            request.AddParameter("Content-Type", "application/json", ParameterType.HttpHeader);
            request.RequestFormat = DataFormat.Json;
            IRestResponse response = _request.MakeRequest(request);
            result = Deserialize<LyncEventHandler>(response);
            return result;
        }

        /// <summary>
        /// Lyncs the events.
        /// </summary>
        /// <returns>The events.</returns>
        /// <param name="link">Link.</param>
        public virtual JObject LyncEvents(string link)
        {
            // Also without a try block: a null response throws NullReferenceException when Content
            // is read, and a body that is not a JSON object makes JObject.Parse throw, both
            // reaching the caller.
            if (string.IsNullOrEmpty(link))
                return null;
            IRestRequest request = CreateRestRequest(link);
            request.AddHeader("Accept", "application/json");
            request.AddParameter("Content-Type", "application/json", ParameterType.HttpHeader);
            request.RequestFormat = DataFormat.Json;
            IRestResponse response = _request.MakeRequest(request);
            // Parses into a JObject instead of a typed class, so callers can inspect event
            // payloads whose shape is not fixed.
            JObject i = JObject.Parse(response.Content);
            return i;
        }

        /// <summary>
        /// Presences the subscription async.
        /// </summary>
        /// <param name="link">Link.</param>
        /// <param name="buddies">Buddies.</param>
        /// <param name="duration">Duration.</param>
        /// <param name="callback">Callback.</param>
        public virtual void PresenceSubscriptionAsync(string link, List<string> buddies, string duration, Action<PresenceSubscriptions> callback)
        {
            // Reports an empty link through callback(null) and sends nothing.
            if (string.IsNullOrEmpty(link))
            {
                if (callback != null)
                    callback(null);
                return;
            }
            IRestRequest request = CreateRestRequest(link, Method.POST);
            request.AddHeader("Accept", "application/json");
            request.AddParameter("Content-Type", "application/json", ParameterType.HttpHeader);
            request.RequestFormat = DataFormat.Json;
            // The body names the buddies to subscribe to through resourceURIs, with the list
            // serialized as given, and carries a duration value of "30".
            request.AddBody(new
            {
                duration = "30",
                resourceURIs = buddies
            });
            Action<LyncRequestCallBack> httpRequestCallBack = (response) =>
            {
                if (callback == null)
                    return;
                PresenceSubscriptions result = null;
                try
                {
                    // Deserialize failures are logged, and callback still runs once with whatever
                    // result holds, null when the reply could not be read.
                    result = Deserialize<PresenceSubscriptions>(response.Response);
                }
                catch (Exception e)
                {
                    RLogger.Log(LogLevel.Error, e);
                }
                callback(result);
            };
            HashSet<HttpStatusCode> codes = new HashSet<HttpStatusCode>();
            codes.Add(HttpStatusCode.Created);
            // No try block surrounds this call, so a synchronous exception from MakeRequestAsync
            // reaches the caller instead of the callback.
            _request.MakeRequestAsync(request, httpRequestCallBack, codes);
        }

        /// <summary>
        /// Sends the apply invite conversation async.
        /// </summary>
        /// <param name="link">Link.</param>
        /// <param name="callback">Callback.</param>
        public void SendApplyInviteConversationAsync(string link, Action<bool> callback)
        {
            // Returns false to callback for an empty link, without any request.
            if (string.IsNullOrEmpty(link))
            {
                if (callback != null)
                    callback(false);
                return;
            }
            IRestRequest request = CreateRestRequest(link, Method.POST);
            // A new GUID is sent as the sessionContext query value on each call.
            request.AddParameter("sessionContext", Guid.NewGuid(), ParameterType.QueryString);
            RestSharp.RestClient client = _request.CreateClient();
            // Clears the content handlers registered on this client, so RestSharp keeps no
            // deserializers for it; the handler below reads only the status code.
            client.ClearHandlers();
            Action<LyncRequestCallBack> httpRequestCallBack = (response) =>
            {
                if (callback == null)
                    return;
                bool result = false;
                try
                {
                    // Success is exactly 204 No Content; any other status or a null response gives
                    // false, the latter through the logged exception.
                    result = response.Response.StatusCode == HttpStatusCode.NoContent;
                }
                catch (Exception e)
                {
                    RLogger.Log(LogLevel.Error, e);
                }
                callback(result);
            };
            HashSet<HttpStatusCode> codes = new HashSet<HttpStatusCode>();
            codes.Add(HttpStatusCode.NoContent);
            _request.MakeRequestAsync(request, client, httpRequestCallBack, codes);
        }

        /// <summary>
        /// Sends the decline invite conversation async.
        /// </summary>
        /// <param name="link">Link.</param>
        /// <param name="callback">Callback.</param>
        public void SendDeclineInviteConversationAsync(string link, Action<bool> callback)
        {
            if (string.IsNullOrEmpty(link))
            {
                if (callback != null)
                    callback(false);
                return;
            }
            // Built like the accept call, but it also posts a JSON body whose reason is "Local".
            IRestRequest request = CreateRestRequest(link, Method.POST);
            request.AddParameter("Content-Type", "application/json", ParameterType.HttpHeader);
            request.AddParameter("sessionContext", Guid.NewGuid(), ParameterType.QueryString);
            request.RequestFormat = DataFormat.Json;
            request.AddBody(new
            {
                reason = "Local"
            });
            // A separate client with cleared handlers, as in SendApplyInviteConversationAsync,
            // since only the status code matters.
            RestSharp.RestClient client = _request.CreateClient();
            client.ClearHandlers();
            Action<LyncRequestCallBack> httpRequestCallBack = (response) =>
            {
                if (callback == null)
                    return;
                bool result = false;
                try
                {
                    // As with accepting, only a 204 reply counts as a successful decline.
                    result = response.Response.StatusCode == HttpStatusCode.NoContent;
                }
                catch (Exception e)
                {
                    RLogger.Log(LogLevel.Error, e);
                }
                callback(result);
            };
            HashSet<HttpStatusCode> codes = new HashSet<HttpStatusCode>();
            codes.Add(HttpStatusCode.NoContent);
            _request.MakeRequestAsync(request, client, httpRequestCallBack, codes);
        }

        /// <summary>
        /// Sends the start message async.
        /// </summary>
        /// <param name="link">Link.</param>
        /// <param name="buddy">Buddy.</param>
        /// <param name="contactId">Contact identifier.</param>
        /// <param name="message">Message.</param>
        /// <param name="callback">Callback.</param>
        public virtual void SendStartMessageAsync(string link, string buddy, long contactId, string message, Action<MessagingInvitation> callback)
        {
            if (string.IsNullOrEmpty(link))
            {
                if (callback != null)
                    callback(null);
                return;
            }
            // Adds the "sip:" prefix when it is missing, so "name" becomes "sip:name" while
            // "sip:name" is left as it is. A null buddy throws here, before any request, and the
            // exception reaches the caller because this method has no try block.
            if (!buddy.StartsWith("sip:"))
                buddy = "sip:" + buddy;
            IRestRequest request = CreateRestRequest(link, Method.POST);
            request.AddHeader("Accept", "application/json");
            request.AddParameter("Content-Type", "application/json", ParameterType.HttpHeader);
            request.RequestFormat = DataFormat.Json;
            // A null or empty message starts the conversation with no initial message; otherwise
            // the text is embedded as a data link.
            if (string.IsNullOrEmpty(message))
                request.AddBody(new
                {
                    to = buddy,
                    subject = "",
                    operationId = Guid.NewGuid().ToString()
                });
            else
            {
                byte[] messageBytes;
                messageBytes = System.Text.Encoding.UTF8.GetBytes(message);
                // The text is UTF-8 encoded and then Base64 encoded, so "hi" becomes the bytes
                // 0x68 0x69 and then "aGk=", giving the href "data:text/plain;base64,aGk=".
                string messageBase64 = Convert.ToBase64String(messageBytes);
                request.AddBody(new
                {
                    to = buddy,
                    subject = "",
                    operationId = Guid.NewGuid().ToString(),
                    initialMessage = new
                    {
                        href = new HREF()
                        {
                            href = "data:text/plain;base64," + messageBase64
                        }
                    }

                });
            }
            // 201 Created is accepted for this call only, passed with the handler.
            HashSet<HttpStatusCode> codes = new HashSet<HttpStatusCode>();
            codes.Add(HttpStatusCode.Created);
            RestSharp.RestClient client = _request.CreateClient();
            client.ClearHandlers();
            Action<LyncRequestCallBack> httpRequestCallBack = (response) =>
            {
                if (callback == null)
                    return;
                MessagingInvitation result = null;
                try
                {
                    // The reply becomes a MessagingInvitation; an empty body gives null, and
                    // callback always runs once whether or not deserializing succeeded.
                    result = Deserialize<MessagingInvitation>(response.Response);
                }
                catch (Exception e)
                {
                    RLogger.Log(LogLevel.Error, e);
                }
                callback(result);
            };
            _request.MakeRequestAsync(request, client, httpRequestCallBack, codes);
        }

        /// <summary>
        /// Sends the message async.
        /// </summary>
        /// <param name="link">Link.</param>
        /// <param name="message">Message.</param>
        /// <param name="callback">Callback.</param>
        public virtual void SendMessageAsync(string link, string message, Action<Message> callback)
        {
            if (string.IsNullOrEmpty(link))
            {
                if (callback != null)
                    callback(null);
                return;
            }
            IRestRequest request = CreateRestRequest(link, Method.POST);
            // Clears anything already attached to the fresh request so that the only parameters
            // are the two added next.
            request.Parameters.Clear();
            request.AddParameter("OperationContext", Guid.NewGuid(), ParameterType.QueryString);
            // With ParameterType.RequestBody, RestSharp takes the parameter name as the content
            // type, so the message is sent as the raw text/plain body rather than as JSON.
            request.AddParameter("text/plain", message, ParameterType.RequestBody);

            // A separate client with cleared handlers, the same setup used for the invite calls.
            RestSharp.RestClient client = _request.CreateClient();
            client.ClearHandlers();
            Action<LyncRequestCallBack> httpRequestCallBack = (response) =>
            {
                if (callback == null)
                    return;
                Message result = null;
                try
                {
                    // The created message resource is read from the reply; a parse failure is
                    // logged, and callback gets null.
                    result = Deserialize<Message>(response.Response);
                }
                catch (Exception e)
                {
                    RLogger.Log(LogLevel.Error, e);
                }
                callback(result);
            };
            HashSet<HttpStatusCode> codes = new HashSet<HttpStatusCode>();
            codes.Add(HttpStatusCode.Created);
            _request.MakeRequestAsync(request, client, httpRequestCallBack, codes);
        }

        /// <summary>
        /// Sends the stop messaging async.
        /// </summary>
        /// <param name="link">Link.</param>
        /// <param name="callback">Callback.</param>
        public void SendStopMessagingAsync(string link, Action<bool> callback)
        {
            // Reports false for an empty link and sends nothing.
            if (string.IsNullOrEmpty(link))
            {
                if (callback != null)
                    callback(false);
                return;
            }
            // A bare POST with no body or headers, sent through the default client of _request
            // rather than a handler-free client.
            IRestRequest request = CreateRestRequest(link, Method.POST);
            Action<LyncRequestCallBack> httpRequestCallBack = (response) =>
            {
                if (callback == null)
                    return;
                bool result = false;
                try
                {
                    // Only 204 No Content counts as stopped; anything else, or a null response
                    // that throws here, reports false.
                    result = response.Response.StatusCode == HttpStatusCode.NoContent;
                }
                catch (Exception e)
                {
                    RLogger.Log(LogLevel.Error, e);
                }
                callback(result);
            };
            HashSet<HttpStatusCode> codes = new HashSet<HttpStatusCode>();
            codes.Add(HttpStatusCode.NoContent);
            _request.MakeRequestAsync(request, httpRequestCallBack, codes);
        }

        #endregion
    }
}
