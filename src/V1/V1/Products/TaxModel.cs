/*
 * A tax applied to a product: its Guid, tax type and decimal rate.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Products
{
    public class TaxModel
    {
        public Guid Id { get; set; }
        public TaxTypes TaxType { get; set; }
        public decimal Rate { get; set; }
    }
}
