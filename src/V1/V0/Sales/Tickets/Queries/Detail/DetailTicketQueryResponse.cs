/*
 * Detail body for one ticket: its numbers, order format, service and preparation times, customer,
 * sales location, optional delivery, status and its timestamps, auto mode, print flag, sub-tickets
 * and items.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.Queries.Detail;

public class DetailTicketQueryResponse : BaseResponse
{
    public Guid Id { get; set; }

    public long TicketNumber { get; set; }

    public long? ReferenceNumber { get; set; }

    public OrderFormats OrderFormat { get; set; }

    public ServiceTimeModel ServiceTime { get; set; } = null!;

    public TimeSpan? PreparationTime { get; set; }

    public CustomerModel Customer { get; set; } = null!;

    public SalesLocationInfoModel SalesLocation { get; set; } = null!;

    public DeliveryModel? Delivery { get; set; }

    public TicketStatuses Status { get; set; }

    public string? Instructions { get; set; }

    /// <summary>
    /// AcceptedAt is not nullable while the later timestamps are, so each of those reads as null
    /// until it is set.
    /// </summary>
    public DateTime AcceptedAt { get; set; }

    public DateTime? ActivatedAt { get; set; }

    public DateTime? ActivatedValidUntil { get; set; }

    public DateTime? InProgressAt { get; set; }

    public DateTime? DoneAt { get; set; }
    
    public AutoModes AutoMode { get; set; }
    
    public bool TicketPrinted { get; set; }

    public List<SubTicketModel> SubTickets { get; set; } = null!;

    public List<TicketItemModel> Items { get; set; } = null!;
}
