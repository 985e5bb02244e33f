/*
 * Holds integer codes that distinguish connection failures: general error, timeout and abort.
 */
namespace Weltetor.Wildcat.Core.SDK.Constants
{
    public class ErrorCodes
    {
        public static readonly int ConnectionError = 1;
        public static readonly int ConnectionTimedOut = 2;
        public static readonly int ConnectionAborted = 3;
    }
}
