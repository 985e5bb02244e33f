/*
 * Response shape for a single sub-ticket fetched by TicketConnector.GetSubticketAsync. It reuses
 * the ticket-level customer, delivery, service-time and sales-location types, which resolve from
 * enclosing namespaces.
 */
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.SubTickets.Queries.Detail
{
    public class DetailSubTicketQueryResponse : BaseResponse
    {
        public Guid Id { get; set; }
        public long TicketNumber { get; set; }
        public OrderFormats OrderFormat { get; set; }
        public ServiceTimeModel ServiceTime  { get; set; }
        /// <summary>
        /// This is nullable, unlike the non-nullable PreparationTime in OrderFormatSettingsModel.
        /// </summary>
        public TimeSpan? PreparationTime  { get; set; }
        public SalesLocationInfoModel SalesLocation { get; set; }
        public TicketDestinationModel TicketDestination { get; set; }
        public CustomerModel Customer { get; set; }
        public DeliveryModel Delivery { get; set; }
        public string Instructions { get; set; }
        public DateTime AcceptedAt { get; set; }
        public string Source { get; set; }
        public List<TicketItemModel> Items { get; set; }
    }

    /// <summary>
    /// This is not the same type as the TicketDestinationModel under Products.Detail, which has
    /// only Id and Name; the namespace in scope decides which one a bare name resolves to.
    /// </summary>
    public class TicketDestinationModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public PrinterTypes PrinterType { get; set; }
        public PrinterModel Printer { get; set; }
        public bool SeparateCheckRows { get; set; }
    }
}
