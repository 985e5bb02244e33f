/*
 * Login service: signs in by username and password, reports expiry and exposes a nullable access
 * token.
 */
namespace Weltetor.Wildcat.Core.SDK.Authentication
{
    public interface IAuthenticationService : ITokenAccessor, IDisposable
    {
        bool IsExpired { get; }

        Task LoginAsync(string username, string password);
    }

    public interface ITokenAccessor
    {
        string? AccessToken { get; }
    }
}
