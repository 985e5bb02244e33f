/*
 * Reply returned for HTTP 423; Execute builds it empty, leaving Message and ErrorCode unset.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1
{
    public class LockedResponse : BaseResponse
    {
        public string Message { get; set; }
        public Guid ErrorCode { get; set; }
    }
}
