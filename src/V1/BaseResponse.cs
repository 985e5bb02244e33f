/*
 * Empty common base for every reply type that Execute returns, success or error.
 */
namespace Weltetor.Wildcat.Core.SDK.V1
{
    public abstract class BaseResponse
    {

    }
}
