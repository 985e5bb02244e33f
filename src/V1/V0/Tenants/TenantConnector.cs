/*
 * Tenant endpoints of the v1.0 API, following the same build-then-Execute pattern as the other
 * connectors: a route under /api/v1.0/Tenants/{tenantId}, optional query parameters, and a
 * response type argument for Execute. Unlike TicketConnector, it lists only ITenantConnector among
 * its interfaces.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Core.SDK.Authentication;
using Weltetor.Wildcat.Core.SDK.V1.V0.Tenants.Outlets.MenuTrees.Queries.Mandatory;
using Weltetor.Wildcat.Core.SDK.V1.V0.Tenants.Queries.Detail;
using Weltetor.Wildcat.Core.SDK.V1.V0.Tenants.Queries.Users;
using RestSharp;
using Serilog;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Tenants
{
    public class TenantConnector : BaseConnector, ITenantConnector
    {
        public TenantConnector(string baseUrl, ITokenAccessor tokenAccessor, string languageCode, string client, Guid? clientId, string clientVersion, ILogger logger) : base(baseUrl, tokenAccessor, languageCode, client, clientId, clientVersion, logger)
        {
        }

        public Task<BaseResponse> GetTenantOutletMandatoryMenuTreeAsync(Guid tenantId, TenantOutletMandatoryMenuTreeQuery query, CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.0/Tenants/{tenantId}/MenuTrees", Method.GET);
            // Paging is applied before Execute; the expected type is the single-item
            // TenantOutletMandatoryMenuTreeQueryResponse, not a PagedResponse wrapper.
            SetPagedQuery(request, query);

            return Execute<TenantOutletMandatoryMenuTreeQueryResponse>(request, cancellationToken);
        }

        public Task<BaseResponse> GetTenantAsync(Guid tenantId, CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.0/Tenants/{tenantId}", Method.GET);
            return Execute<TenantDetailResponse>(request, cancellationToken);
        }

        public Task<BaseResponse> GetTenantUserAsync(Guid tenantId, Guid tenantUserId, bool includeDeleted, CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.0/Tenants/{tenantId}/Admins/{tenantUserId}", Method.GET);
            // nameof gives the key includeDeleted and bool.ToString gives True or False, so a
            // false argument adds includeDeleted=False to the request's query string.
            request.AddQueryParameter(nameof(includeDeleted), includeDeleted.ToString());
            return Execute<TenantUserResponse>(request, cancellationToken);
        }
    }
}
