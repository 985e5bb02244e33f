/*
 * Holds an error's message, its numeric code or both. Each constructor sets only what it is given,
 * so a missing Message stays null and a missing ErrorCode stays 0.
 */
namespace Weltetor.Wildcat.Core.SDK.V1
{
    public class StandardErrorResponse : ErrorResponse
    {
        public StandardErrorResponse(string message, int errorCode)
        {
            Message = message;
            ErrorCode = errorCode;
        }

        public StandardErrorResponse(string message)
        {
            Message = message;
        }

        public StandardErrorResponse(int errorCode)
        {
            ErrorCode = errorCode;
        }

        public string? Message { get; }
        public int ErrorCode { get; }
    }
}
