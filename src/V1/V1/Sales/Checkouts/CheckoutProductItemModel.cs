/*
 * One product line of a new checkout: the variant, a whole-number quantity and optional
 * modifications.
 */
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts
{
    public class CheckoutProductItemModel
    {
        public Guid VariantId { get; set; }

        public int Quantity { get; set; }

        public List<ProductItemModificationModel> Modifications { get; set; }
    }
}
