/*
 * An order payment: its status, our Guid reference and an external reference string.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Orders.Queries.Details
{
    public class PaymentModel
    {
        public OrderPaymentStatuses Status { get; set; }

        public Guid OurReference { get; set; }

        public string ExternalReference { get; set; }
    }
}
