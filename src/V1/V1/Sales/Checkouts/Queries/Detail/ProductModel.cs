/*
 * A product snapshot on a checkout line: the product and variant Guids and names, whether the
 * product has variants, and its product group by Guid and name.
 */
using System;
using Weltetor.Wildcat.Core.SDK.V1.V1.Products;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.Detail
{
    public class ProductModel
    {
        public Guid Id { get; set; }
        public Guid VariantId { get; set; }
        public string Name { get; set; }
        public string VariantName { get; set; }
        public bool HasVariants { get; set; }
        public Guid ProductGroupId { get; set; }
        public string ProductGroupName { get; set; }
    }
}
