/*
 * A discount on an item, given as a decimal value plus its type.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.Detail
{
    public class DiscountValueModel
    {
        public decimal Value { get; set; }
        public DiscountTypes Type { get; set; }
    }
}
