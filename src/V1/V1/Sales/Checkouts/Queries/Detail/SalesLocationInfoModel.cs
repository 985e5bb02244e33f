/*
 * The location type of a checkout, plus a TableModel for table details.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.Detail
{
    public class SalesLocationInfoModel
    {
        public SalesLocationTypes Type { get; set; }
        public TableModel Table { get; set; }
    }
}
