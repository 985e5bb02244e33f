/*
 * Wraps a failed authentication call, keeping the request URL, request and response bodies and an
 * error reason as read-only values set once by the constructor.
 */
namespace Weltetor.Wildcat.Core.SDK.Authentication
{
    public class AuthException : Exception
    {
        public AuthException(string message, Exception innerException, string requestUrl, string requestData, string responseData, AuthErrorReason reason = AuthErrorReason.Undefined) : base(message, innerException)
        {
            RequestUrl = requestUrl;
            RequestData = requestData;
            ResponseData = responseData;
            // Undefined unless a reason is passed.
            Reason = reason;
        }

        public string RequestData { get; }
        public string RequestUrl { get; }
        public string ResponseData { get; }
        public AuthErrorReason Reason { get; }
    }
}
