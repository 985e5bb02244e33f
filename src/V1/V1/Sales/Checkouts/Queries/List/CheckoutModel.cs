/*
 * Summary row of a checkout, read as the items of PagedResponse<CheckoutModel> from
 * GetCheckoutsListAsync. It carries status, customer name, reference and ticket numbers, and
 * authorization and capture times; the numbers and times are all nullable.
 */
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.List
{
    public class CheckoutModel
    {
        public Guid Id { get; set; }

        public long? ReferenceNumber { get; set; }

        public long? TicketNumber { get; set; }

        public OrderFormats OrderFormat { get; set; }

        public ServiceTimeModel ServiceTime { get; set; }

        public string Summary { get; set; }

        public string CustomerName { get; set; }

        public CheckoutStatuses Status { get; set; }

        public DateTime? AuthorizedAt { get; set; }

        public DateTime? CapturedAt { get; set; }
    }
}
