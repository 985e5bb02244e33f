/*
 * Base for the API connectors. Each instance holds one RestSharp client and builds requests that
 * carry the bearer token and client headers. It runs each request with a correlation id and
 * logging, and maps the reply to a BaseResponse subtype. Derived connectors call
 * CreateRestRequest, then SetPagedQuery if they page, then Execute<T>. Transport failures,
 * cancellation and status codes other than 200, 201, 404 and 423 come back as error response
 * objects. The timeout set on the client applies to every later request from this instance.
 */
using Weltetor.Wildcat.Core.SDK.Authentication;
using Weltetor.Wildcat.Core.SDK.Constants;
using RestSharp;
using RestSharp.Serializers.NewtonsoftJson;
using Serilog;
using Serilog.Context;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Core.SDK.V1
{

    public abstract class BaseConnector : IBaseConnector
    {
        readonly string _baseUrl;
        readonly ITokenAccessor _tokenAccessor;
        readonly IRestClient _restClient;
        readonly string _languageCode;
        readonly string _client;
        readonly Guid? _clientId;  
        readonly string _clientVersion;
        readonly ILogger _logger;

        /// <summary>
        /// Only baseUrl and logger are checked for null. The other values are stored as given and
        /// read when SetCommonRequestProperties adds headers to each request.
        /// </summary>
        public BaseConnector(string baseUrl, ITokenAccessor tokenAccessor, string languageCode, string client, Guid? clientId, string clientVersion, ILogger logger)
        {
            if (baseUrl == null) throw new ArgumentNullException(nameof(baseUrl));
            _restClient = new RestClient(baseUrl);

            //Timeout is set with default 10 seconds
            _restClient.Timeout = 10000;

            _baseUrl = baseUrl;
            _tokenAccessor = tokenAccessor;
            _languageCode = languageCode;
            _client = client;
            _clientId = clientId;
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _clientVersion = clientVersion;
        }

        /// <summary>
        /// Replaces the client timeout for all later requests, in milliseconds: 30 seconds gives
        /// 30000. Returns the connector so calls can chain. Convert.ToInt32 rounds fractional
        /// milliseconds and throws OverflowException above Int32.MaxValue, about 24.8 days.
        /// </summary>
        public IBaseConnector SetTimeout(TimeSpan timeout)
        {
            _restClient.Timeout = Convert.ToInt32(timeout.TotalMilliseconds);

            return this;
        }

        /// <summary>
        /// Builds a request for a path relative to the base URL and stamps the common headers on
        /// it. A null resource throws.
        /// </summary>
        protected IRestRequest CreateRestRequest(string resource, Method method)
        {
            if (resource == null) throw new ArgumentNullException(nameof(resource));

            var request = new RestRequest(resource, method);
            SetCommonRequestProperties(request);

            return request;
        }

        /// <summary>
        /// A null body throws before any request is built. The headers are set by the two-argument
        /// overload before the JSON body is attached.
        /// </summary>
        protected IRestRequest CreateRestRequest(string resource, Method method, object body)
        {
            if (body == null) throw new ArgumentNullException(nameof(body));

            var request = CreateRestRequest(resource, method);
            request.AddJsonBody(body);

            return request;
        }

        /// <summary>
        /// T is the type that a 200 or 201 body is deserialized to, and it must derive from
        /// BaseResponse for the cast below to succeed.
        /// </summary>
        protected async Task<BaseResponse> Execute<T>(IRestRequest request, CancellationToken cancellationToken, Guid? correlationId = default)
        {
            // A caller-supplied correlation id is reused so the request can be tied to other logs;
            // otherwise each call gets a fresh Guid.
            var correlationIdentifier = correlationId ?? Guid.NewGuid();
            request.AddHeader("X-Correlation-ID", correlationIdentifier.ToString());

            // Every log entry written inside this scope, including those on the error paths,
            // carries the id as XCorrelationId.
            using (LogContext.PushProperty("XCorrelationId", correlationIdentifier.ToString()))
            {
                if (_logger.IsEnabled(Serilog.Events.LogEventLevel.Verbose)) _logger.Verbose("Executing task {Resource}", request.Resource);
                try
                {
                    // The stopwatch spans only the network call, so the logged elapsed time
                    // excludes logging and deserialization.
                    var timer = new Stopwatch();
                    timer.Start();

                    var response = await _restClient.ExecuteAsync(request.UseNewtonsoftJson(), cancellationToken);

                    timer.Stop();

                    if (_logger.IsEnabled(Serilog.Events.LogEventLevel.Debug)) _logger.Debug("{Method} {Resource} Got response: status code {StatusCode}, elapsed time {ElapsedTime}", request.Method.ToString(), request.Resource, ((int)response.StatusCode).ToString() + " " + response.StatusCode.ToString(), timer.Elapsed.TotalMilliseconds.ToString());
                    if (_logger.IsEnabled(Serilog.Events.LogEventLevel.Verbose))
                    {
                        // The Authorization parameter is filtered out so the bearer token is left
                        // out of the logged parameters.
                        _logger.Verbose("Request body {RequestParameters}", JsonConvert.SerializeObject(request.Parameters.Where(p => p.Name != "Authorization"), Formatting.Indented));
                        _logger.Verbose("Response body {ResponseContent}, Response headers {ResponseHeaders}", response.Content, JsonConvert.SerializeObject(response.Headers, Formatting.Indented));
                    }

                    // Transport-level failures carry an ErrorMessage and are mapped by
                    // ResponseStatus, so a timeout gives ConnectionTimedOut. Only the default case
                    // is logged at Error level. A non-success reply with a null ErrorMessage skips
                    // this block and is mapped by status code below.
                    if (!response.IsSuccessful && response.ErrorMessage != null)
                    {
                        switch (response.ResponseStatus)
                        {
                            case ResponseStatus.TimedOut:
                                return new StandardErrorResponse(response.ErrorMessage, ErrorCodes.ConnectionTimedOut);
                            case ResponseStatus.Aborted:
                                return new StandardErrorResponse(response.ErrorMessage, ErrorCodes.ConnectionAborted);
                            default:
                                _logger.Error("Error: {ErrorMessage}", response.ErrorMessage);
                                return new StandardErrorResponse(response.ErrorMessage);
                        }
                    }

                    // 404 and 423 map to empty response types. Any other code becomes a
                    // StandardErrorResponse whose message is the status name and the body; for
                    // example, a 400 with body {} gives "BadRequest: {}".
                    switch (response.StatusCode)
                    {
                        case HttpStatusCode.OK:
                        case HttpStatusCode.Created:
                            // Deserialization exceptions are not caught here and reach the caller.
                            return (BaseResponse)JsonConvert.DeserializeObject(response.Content, typeof(T));
                        case HttpStatusCode.NotFound:
                            return new NotFoundResponse();
                        case HttpStatusCode.Locked:
                            return new LockedResponse();
                        default:
                            return new StandardErrorResponse($"{ response.StatusCode }: { response.Content }");
                    }
                }
                catch (TaskCanceledException)
                {
                    // Cancellation through the token arrives as TaskCanceledException. It is
                    // returned as a ConnectionAborted response, logged only at Debug, and not
                    // rethrown.
                    _logger.Debug("Cancelling task {Resource}", request.Resource);
                    return new StandardErrorResponse(ErrorCodes.ConnectionAborted);
                }
            }
        }

        /// <summary>
        /// Limit, Offset and Order are always sent, so a default PagedQuery sends Limit=100,
        /// Offset=0 and an empty Order.
        /// </summary>
        protected void SetPagedQuery(IRestRequest request, PagedQuery query)
        {
            request.AddQueryParameter("Limit", query.Limit.ToString());
            request.AddQueryParameter("Offset", query.Offset.ToString());
            request.AddQueryParameter("Order", query.Order);

            if (query.Filter != null)
            {
                foreach (KeyValuePair<string, string[]> p in query.Filter)
                {
                    // Each filter value becomes its own parameter: {"Status": ["Open","Closed"]}
                    // sends Filter[Status]=Open and Filter[Status]=Closed. A key with an empty
                    // array sends nothing.
                    foreach (var value in p.Value)
                    {
                        request.AddQueryParameter($"Filter[{p.Key}]", value);
                    }
                }
            }
        }

        /// <summary>
        /// The access token is read from the accessor when the request is created, not when it is
        /// sent.
        /// </summary>
        void SetCommonRequestProperties(IRestRequest request)
        {
            request.AddHeader("Authorization", "Bearer " + _tokenAccessor.AccessToken);
            request.AddHeader("Language-Code", _languageCode);
            request.AddHeader("Client", _client);

            // The ClientId header is added only when a client id was supplied.
            if (_clientId.HasValue)
            {
                request.AddHeader("ClientId", _clientId.ToString());
            }

            request.AddHeader("Client-Version", _clientVersion);
        }
    }
}
