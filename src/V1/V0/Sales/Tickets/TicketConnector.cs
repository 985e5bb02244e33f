/*
 * Ticket endpoints of the v1.0 API. Each method builds a request with the inherited
 * CreateRestRequest from a route under /api/v1.0/Outlets/{outletId}/Tickets, optionally adds
 * paging or a command, and passes it to Execute with the expected response type. Every call
 * returns Task<BaseResponse>, so callers must type-test the result to read the typed fields. Guids
 * are interpolated in their default hyphenated format. The class declares no state of its own
 * beyond what the base constructor receives.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Core.SDK.Authentication;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.Commands.Update.Status;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.Queries.Detail;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.Queries.List;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.SubTickets.Queries.Detail;
using RestSharp;
using Serilog;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets
{
    public class TicketConnector : BaseConnector, ITicketConnector, IBaseConnector
    {
        /// <summary>
        /// All arguments pass straight to BaseConnector; this constructor adds nothing.
        /// </summary>
        public TicketConnector(string baseUrl, ITokenAccessor tokenAccessor, string languageCode, string client, Guid? clientId, string clientVersion, ILogger logger) : base(baseUrl, tokenAccessor, languageCode, client, clientId, clientVersion, logger)
        {
        }

        public Task<BaseResponse> GetTicketAsync(Guid outletId, Guid ticketId, CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/Tickets/{ticketId}", Method.GET);
            return Execute<DetailTicketQueryResponse>(request, cancellationToken);
        }

        public Task<BaseResponse> GetTicketListAsync(Guid outletId, PagedQuery query, CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/Tickets", Method.GET);
            // Paging fields from query are applied before Execute, and the result is expected as a
            // PagedResponse of TicketModel rather than a detail type.
            SetPagedQuery(request, query);
            return Execute<PagedResponse<TicketModel>>(request, cancellationToken);
        }

        public Task<BaseResponse> UpdateStatusAsync(Guid outletId, Guid ticketId, UpdateTicketStatusCommand command, CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/Tickets/{ticketId}/Status", Method.PUT, command);
            return Execute<SuccessResponse>(request, cancellationToken);
        }

        /// <summary>
        /// Commands.Update.SubTicketStatus resolves relative to the enclosing Sales.Tickets
        /// namespace, which has no using directive for it here.
        /// </summary>
        public Task<BaseResponse> SubTicketUpdateStatus(Guid outletId, Guid ticketId, Guid subTicketId, Commands.Update.SubTicketStatus.UpdateSubTicketStatusCommand command, CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/Tickets/{ticketId}/SubTickets/{subTicketId}/Status", Method.PUT, command);
            return Execute<SuccessResponse>(request, cancellationToken);
        }

        public Task<BaseResponse> GetSubticketAsync(Guid outletId, Guid ticketId, Guid subTicketId, CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/Tickets/{ticketId}/SubTickets/{subTicketId}", Method.GET);
            return Execute<DetailSubTicketQueryResponse>(request, cancellationToken);
        }
    }
}
