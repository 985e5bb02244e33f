/*
 * A tax type and decimal rate, without the Id that the Products TaxModel carries.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.Detail
{
    public class TaxModel
    {
        public TaxTypes Type { get; set; }
        public decimal Rate { get; set; }
    }
}
