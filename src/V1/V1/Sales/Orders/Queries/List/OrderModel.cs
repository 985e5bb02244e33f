/*
 * Summary row of an order inside PagedResponse<OrderModel>: its Guid, order format and refund
 * status.
 */
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Orders.Queries.List
{
    public class OrderModel
    {
        public Guid Id { get; set; }
        public OrderFormats OrderFormat { get; set; }
        public OrderRefundStatuses Status { get; set; }
    }
}
