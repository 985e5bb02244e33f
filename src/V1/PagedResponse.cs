/*
 * A generic page of items plus metadata, deserialized directly when used as Execute's T.
 */
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1
{
    public class PagedResponse<T> : BaseResponse
    {
        public IEnumerable<T> Items { get; set; }

        public PagedResponseMetaData Meta { get; set; }
    }
}
