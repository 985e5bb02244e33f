/*
 * The count and offset that come back alongside a page of items.
 */
namespace Weltetor.Wildcat.Core.SDK.V1
{
    public class PagedResponseMetaData
    {
        public long Count { get; set; }

        public long Offset { get; set; }
    }
}
