/*
 * Empty reply type deriving from BaseResponse, with no error details.
 */
namespace Weltetor.Wildcat.Core.SDK.V1
{
    public class ErrorResponse : BaseResponse
    {

    }
}
