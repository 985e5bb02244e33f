/*
 * The same item shape as the TicketItemModel of the ticket queries, but in another namespace, with
 * an optional kitchen message and without the destination id list.
 */
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.SubTickets.Queries.Detail;

public class TicketItemModel
{
    public Guid Id { get; set; }

    public ProductModel Product { get; set; } = null!;

    public decimal Quantity { get; set; }

    public decimal UnitQuantity { get; set; }

    public string Unit { get; set; } = null!;

    public UnitTypes UnitType { get; set; }
    
    public string? KitchenMessage { get; set; }

    public List<ModificationModel> Modifications { get; set; } = null!;
}
