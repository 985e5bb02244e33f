/*
 * Wraps the checkout endpoints of one outlet: fetching a single checkout, listing checkouts a page
 * at a time, and creating one. Each method builds its request through the base class and passes
 * Execute the type a successful body is read as. None of them awaits, so the caller receives the
 * Execute task directly.
 */
using System;
using Weltetor.Wildcat.Core.SDK.Authentication;
using RestSharp;
using Serilog;
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.Detail;
using Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.List;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts
{
    public class CheckoutConnector : BaseConnector, ICheckoutConnector
    {
        public CheckoutConnector(string baseUrl, ITokenAccessor tokenAccessor, string languageCode, string client, Guid? clientId, string clientVersion, ILogger logger)
            : base(baseUrl, tokenAccessor, languageCode, client, clientId, clientVersion, logger)
        {
        }

        public Task<BaseResponse> GetCheckoutAsync(Guid outletId, Guid checkoutId, CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.1/Outlets/{outletId}/Checkouts/{checkoutId}", Method.GET);
            return Execute<DetailCheckoutQueryResponse>(request, cancellationToken);
        }

        /// <summary>
        /// Paging and filter values from the query are added as URL parameters. A 200 or 201 body
        /// is read as a PagedResponse of the list-view CheckoutModel.
        /// </summary>
        public Task<BaseResponse> GetCheckoutsListAsync(Guid outletId, PagedQuery query, CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.1/Outlets/{outletId}/Checkouts", Method.GET);
            SetPagedQuery(request, query);

            return Execute<PagedResponse<CheckoutModel>>(request, cancellationToken);
        }

        /// <summary>
        /// POSTs the command as JSON, and a null command throws ArgumentNullException. A 200 or 201
        /// reply is read as a CreatedResponse carrying an Id.
        /// </summary>
        public Task<BaseResponse> CreateCheckoutAsync(Guid outletId, CreateCheckoutCommand command, CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.1/Outlets/{outletId}/Checkouts", Method.POST, command);
            return Execute<CreatedResponse>(request, cancellationToken);
        }
    }
}
