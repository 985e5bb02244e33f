/*
 * Reply carrying the Guid of a created resource, read from a 200 or 201 body.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1
{
    public class CreatedResponse : BaseResponse
    {
        public Guid Id { get; set; }
    }
}
