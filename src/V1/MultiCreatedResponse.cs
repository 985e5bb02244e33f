/*
 * Reply holding the Guids of several created resources in one list.
 */
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1
{
    public class MultiCreatedResponse : BaseResponse
    {
        public List<Guid> Ids { get; set; }
    }
}
