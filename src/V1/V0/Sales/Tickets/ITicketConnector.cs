/*
 * Declares asynchronous reads and status updates for tickets at an outlet and for sub-tickets
 * under a ticket, and extends IBaseConnector. Ticket calls need outlet and ticket ids, sub-ticket
 * calls also need a sub-ticket id, and listing uses a PagedQuery.
 */
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.Commands.Update.Status;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.Commands.Update.SubTicketStatus;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets;

public interface ITicketConnector : IBaseConnector
{
    Task<BaseResponse> GetTicketAsync(
        Guid              outletId,
        Guid              ticketId,
        CancellationToken cancellationToken
    );

    /// <summary>
    /// Returns tickets a page at a time, as set by the PagedQuery.
    /// </summary>
    Task<BaseResponse> GetTicketListAsync(
        Guid              outletId,
        PagedQuery        query,
        CancellationToken cancellationToken);

    Task<BaseResponse> UpdateStatusAsync(
        Guid                        outletId,
        Guid                        ticketId,
        UpdateTicketStatusCommand   command,
        CancellationToken           cancellationToken
    );

    /// <summary>
    /// Has no Async suffix but returns a Task like the other calls.
    /// </summary>
    Task<BaseResponse> SubTicketUpdateStatus(
        Guid                             outletId,
        Guid                             ticketId,
        Guid                             subTicketId,
        UpdateSubTicketStatusCommand     command,
        CancellationToken                cancellationToken
    );
    
    /// <summary>
    /// A sub-ticket is addressed through its parent ticket's id as well as its own.
    /// </summary>
    Task<BaseResponse> GetSubticketAsync(
        Guid              outletId,
        Guid              ticketId,
        Guid              subTicketId,
        CancellationToken cancellationToken
    );
}
