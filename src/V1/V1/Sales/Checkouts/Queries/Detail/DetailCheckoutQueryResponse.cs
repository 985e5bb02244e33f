/*
 * A full checkout as returned by GetCheckoutAsync. Execute deserializes a 200 or 201 body into it,
 * and deriving from BaseResponse lets the cast there succeed. Money totals come as tax-inclusive
 * and tax-exclusive MoneyModel pairs. Lines, fees, payments and tickets come as lists of this
 * namespace's models.
 */
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.Detail
{
    public class DetailCheckoutQueryResponse : BaseResponse
    {
        public Guid Id { get; set; }
        public long? ReferenceNumber { get; set; }
        public long? TicketNumber { get; set; }
        public DateTime Created { get; set; }
        public DateTime Modified { get; set; }
        public CheckoutStatuses Status { get; set; }
        public CustomerModel Customer { get; set; }
        public DeliveryModel Delivery { get; set; }
        public string Instructions { get; set; }
        public MoneyModel TotalAmount { get; set; }
        public MoneyModel TaxAmount { get; set; }
        public MoneyModel SubtotalInclTax { get; set; }
        public MoneyModel SubtotalExclTax { get; set; }
        public MoneyModel SubTotalDiscountInclTax { get; set; }
        public MoneyModel SubTotalDiscountExclTax { get; set; }
        public MoneyModel FeeAmountInclTax { get; set; }
        public MoneyModel FeeAmountExclTax { get; set; }
        public DiscountModel Discount { get; set; }
        public OrderFormats OrderFormat { get; set; }
        public ServiceTimeModel ServiceTime { get; set; }
        public string Source { get; set; }
        /// <summary>
        /// Resolves to this namespace's SalesLocationInfoModel, which has a Type and a Table. It is
        /// not the Checkouts one with an ID that the create command uses.
        /// </summary>
        public SalesLocationInfoModel SalesLocation { get; set; }
        public Guid? OrderId { get; set; }
        /// <summary>
        /// These timestamps, like OrderId, stay null when the JSON omits them or sends null.
        /// </summary>
        public DateTime? AuthorizedAt { get; set; }
        public DateTime? CapturedAt { get; set; }
        public DateTime? CanceledAt { get; set; }
        public CancelInfoModel CancelInfo { get; set; }
        public string Summary { get; set; }
        public List<CheckoutItemModel> Items { get; set; }
        public List<FeeModel> Fees { get; set; }
        public List<PaymentModel> Payments { get; set; }
        public List<TicketModel> Tickets { get; set; }
    }
}
