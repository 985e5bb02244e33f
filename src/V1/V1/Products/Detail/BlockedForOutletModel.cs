/*
 * An outlet referenced by Guid and name, in the product detail namespace.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Products.Detail
{
    public class BlockedForOutletModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }
}
