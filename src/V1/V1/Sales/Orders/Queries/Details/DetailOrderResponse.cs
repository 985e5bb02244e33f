/*
 * A full order returned by GetOrder; Execute deserializes a 200 or 201 body into it and casts it
 * to BaseResponse. Totals come as tax-inclusive and tax-exclusive MoneyModel pairs. The numbers
 * and RefundedAt are nullable. Payments uses this namespace's order PaymentModel (status and
 * references), not the checkout one.
 */
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Orders.Queries.Details
{
    public class DetailOrderResponse : BaseResponse
    {
        public Guid Id { get; set; }
        public OrderFormats OrderFormats { get; set; }
        public OrderRefundStatuses Status { get; set; }
        public DateTime? RefundedAt { get; set; }
        public MoneyModel TotalAmount { get; set; }
        public MoneyModel TaxAmount { get; set; }
        public MoneyModel SubtotalInclTax { get; set; }
        public MoneyModel SubtotalExclTax { get; set; }
        public MoneyModel SubTotalDiscountInclTax { get; set; }
        public MoneyModel SubTotalDiscountExclTax { get; set; }
        public MoneyModel FeeAmountInclTax { get; set; }
        public MoneyModel FeeAmountExclTax { get; set; }
        public string Source { get; set; }
        public DateTime CreatedAt { get; set; }
        public List<PaymentModel> Payments { get; set; }
        public long? TicketNumber { get; set; }
        public long? SerialNumber { get; set; }
        public long? ReferenceNumber { get; set; }
        public long? RefundSerialNumber { get; set; }
        public Guid? VoucherBasisId { get; set; }
    }
}
