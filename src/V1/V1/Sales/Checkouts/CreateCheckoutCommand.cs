/*
 * The JSON body POSTed by CreateCheckoutAsync. It holds a single Item, not a list. CustomerId is
 * nullable, and SalesLocation is the Checkouts variant with an optional ID.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts
{
    public class CreateCheckoutCommand
    {
        public OrderFormats OrderFormat { get; set; }

        public ServiceTimeModel ServiceTime { get; set; }

        public CheckoutProductItemModel Item { get; set; }

        public Guid? CustomerId { get; set; }

        public DeliveryModel Delivery { get; set; }

        public string Instructions { get; set; }

        public SalesLocationInfoModel SalesLocation { get; set; }
    }
}
