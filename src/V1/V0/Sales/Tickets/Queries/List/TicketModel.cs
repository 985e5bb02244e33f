/*
 * One row of a ticket list. It is a lighter form of the ticket detail, with a summary string and a
 * customer name in place of nested models. Its cancel, progress and done times are null until set.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.Queries.List;

public class TicketModel
{
    public Guid Id { get; set; }

    public long TicketNumber { get; set; }

    public OrderFormats OrderFormat { get; set; }

    public ServiceTimeModel ServiceTime { get; set; } = null!;

    public string Summary { get; set; } = null!;

    public TimeSpan? PreparationTime { get; set; }

    public string CustomerName { get; set; } = null!;

    public TicketStatuses Status { get; set; }

    public DateTime AcceptedAt { get; set; }

    public DateTime? CanceledAt { get; set; }

    public DateTime? InProgressAt { get; set; }

    public DateTime? DoneAt { get; set; }
}
