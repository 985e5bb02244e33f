/*
 * Fetches one product's details for a tenant with a GET on a tenant-scoped path. The request
 * carries the base class's common headers. A 200 or 201 body is read as
 * DetailProductQueryResponse; other replies come back as the base class's response types.
 */
using System;
using Weltetor.Wildcat.Core.SDK.Authentication;
using Weltetor.Wildcat.Core.SDK.V1.V1.Products.Detail;
using RestSharp;
using Serilog;
using System.Threading;
using System.Threading.Tasks;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Products
{
    public class ProductConnector : BaseConnector, IProductConnector
    {
        public ProductConnector(string baseUrl, ITokenAccessor tokenAccessor, string languageCode, string client, Guid? clientId, string clientVersion,
            ILogger logger)
            : base(baseUrl, tokenAccessor, languageCode, client, clientId, clientVersion, logger)
        {
        }

        public Task<BaseResponse> GetProductDetailsAsync(Guid tenantId, Guid productId, CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.1/Tenants/{tenantId}/Products/{productId}", Method.GET);
            
            return Execute<DetailProductQueryResponse>(request, cancellationToken);
        }
    }
}
