/*
 * Reads the calling client's own context from the server: who the caller is, and separately the
 * tenants it may use. Both calls send a GET to a fixed path under /api/v1.0/ClientContext through
 * the shared request and execute helpers of BaseConnector.
 */
using Weltetor.Wildcat.Core.SDK.Authentication;
using RestSharp;
using Serilog;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.ClientContext
{
    public class ClientContextConnector : BaseConnector, IClientContextConnector
    {
        public ClientContextConnector(string baseUrl, ITokenAccessor tokenAccessor, string languageCode, string client, Guid? clientId, string clientVersion, ILogger logger) : base(baseUrl, tokenAccessor, languageCode, client, clientId, clientVersion, logger)
        {
        }

        /// <summary>
        /// Each method passes Execute a different response type, both named
        /// DetailClientContextQueryResponse, so callers must tell them apart by namespace.
        /// </summary>
        public Task<BaseResponse> GetContextAsync(CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.0/ClientContext", Method.GET);

            return this.Execute<Queries.Users.DetailClientContextQueryResponse>(request, cancellationToken);
        }

        public Task<BaseResponse> GetContextTenantsAsync(CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.0/ClientContext/Tenants", Method.GET);

            return this.Execute<Queries.Tenants.DetailClientContextQueryResponse>(request, cancellationToken);
        }
    }
}
