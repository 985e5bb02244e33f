/*
 * A sub-ticket's id, its destination id and a completed flag.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.Queries;

public class SubTicketModel
{
    public Guid Id { get; set; }
    
    public Guid TicketDestinationId { get; set; }
    
    public bool IsCompleted { get; set; }
}
