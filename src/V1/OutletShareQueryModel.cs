/*
 * Names an outlet by Guid and name, together with its product share type.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1
{
    public class OutletShareQueryModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public ProductShareTypes ProductShareType { get; set; }
    }
}
