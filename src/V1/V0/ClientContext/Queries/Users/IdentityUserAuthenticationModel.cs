/*
 * Pairs an authentication provider with the user's id at that provider. Both values are fixed by
 * the constructor because the setters are private.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.ClientContext.Queries.Users
{
    public class IdentityUserAuthenticationModal
    {
        public IdentityUserAuthenticationModal(AuthenticationProviders provider, string providerUserId)
        {
            Provider = provider;
            ProviderUserId = providerUserId;
        }

        public AuthenticationProviders Provider { get; private set; }
        public string ProviderUserId { get; private set; }
    }
}
