/*
 * A discount applied to a checkout: its Guid, name and an OrderFormats value.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.Detail
{
    public class DiscountModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public OrderFormats OrderFormats { get; set; }
    }
}
