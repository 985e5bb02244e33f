/*
 * Paging input that SetPagedQuery turns into URL parameters. It defaults to offset 0, limit 100
 * and an empty order. Filter starts null, so no filter parameters are added until it is set.
 */
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1
{
    public class PagedQuery
    {
        public PagedQuery()
        {
            this.Offset = 0;
            this.Limit = 100;
            this.Order = string.Empty;
            this.Search = string.Empty;
        }

        public long Offset { get; set; }

        public long Limit { get; set; }

        public string Order { get; set; }

        public string Search { get; set; }

        public Dictionary<string, string[]> Filter { get; set; }

    }
}
