/*
 * Error reply shape with a message, a Guid error code and untyped additional data.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1
{
    public class BadRequestResponse : BaseResponse
    {
        public string Message { get; set; }
        public Guid ErrorCode { get; set; }
        public object AdditionalData { get; set; }
    }
}
