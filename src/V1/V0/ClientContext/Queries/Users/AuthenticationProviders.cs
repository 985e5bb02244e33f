/*
 * Enumerates authentication providers; Firebase is the only member, with implicit value 0.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.ClientContext.Queries.Users;

public enum AuthenticationProviders
{
    Firebase
}
