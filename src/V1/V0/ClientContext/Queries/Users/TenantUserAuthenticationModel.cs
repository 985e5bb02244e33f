/*
 * Pairs an authentication type with its authentication value. Getter-only properties fix both
 * values once the constructor has run.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.ClientContext.Queries.Users
{
    public class TenantUserAuthenticationModel
    {
        public TenantUserAuthenticationModel(AuthenticationTypes authenticationType, string authentication)
        {
            AuthenticationType = authenticationType;
            Authentication = authentication;
        }

        public AuthenticationTypes AuthenticationType { get; }
        public string Authentication { get; }
    }
}
