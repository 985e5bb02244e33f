/*
 * Sales location sent when creating a checkout: an optional Guid plus its type.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts
{
    public class SalesLocationInfoModel
    {
        public Guid? ID { get; set; }
        public SalesLocationTypes Type { get; set; }
    }
}
