/*
 * Reads the orders of one outlet: a single order by id, or a page of orders shaped by a
 * PagedQuery. Requests are built and executed through the base class, which adds the headers and
 * maps the replies. Successful bodies become DetailOrderResponse or PagedResponse<OrderModel>.
 */
using System;
using Weltetor.Wildcat.Core.SDK.Authentication;
using RestSharp;
using Serilog;
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Orders.Queries.Details;
using Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Orders.Queries.List;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Orders
{
    public class OrderConnector : BaseConnector, IOrderConnector
    {
        public OrderConnector(string baseUrl, ITokenAccessor tokenAccessor, string languageCode, string client, Guid? clientId, string clientVersion, ILogger logger)
            : base(baseUrl, tokenAccessor, languageCode, client, clientId, clientVersion, logger)
        {
        }

        /// <summary>
        /// Takes the order id first and the outlet id second, the reverse of their order in the
        /// path. Swapping the arguments requests a different URL.
        /// </summary>
        public Task<BaseResponse> GetOrder(Guid orderId, Guid outletId, CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.1/Outlets/{outletId}/Orders/{orderId}", Method.GET);
            return Execute<DetailOrderResponse>(request, cancellationToken);
        }

        /// <summary>
        /// The query's limit, offset, order and filters become URL parameters. Each page is read as
        /// PagedResponse&lt;OrderModel&gt;.
        /// </summary>
        public Task<BaseResponse> GetOrdersListAsync(Guid outletId, PagedQuery query, CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.1/Outlets/{outletId}/Orders", Method.GET);
            SetPagedQuery(request, query);

            return Execute<PagedResponse<OrderModel>>(request, cancellationToken);
        }
    }
}
