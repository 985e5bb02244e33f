/*
 * Response that describes the calling user: the identity user, the tenant memberships and the
 * authentication details. AuthenticationUser pairs a provider and the provider's user id with a
 * TimeSpan ExpiresIn value.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.ClientContext.Queries.Users
{
    public class AuthenticationUser
    {
        public TimeSpan ExpiresIn { get; set; }
        public AuthenticationProviders Provider { get; set; }
        public string ProviderUserId { get; set; }
        public string SignInProvider { get; set; }
    }

    public class DetailClientContextQueryResponse : BaseResponse
    {
        public IdentityUserModel IdentityUser { get; set; }
        public List<TenantUserModel> TenantUsers { get; set; }
        public AuthenticationUser AuthenticationUser { get; set; }
        /// <summary>
        /// These four flags are separate booleans and nothing here ties them together, so one
        /// response can set several at once.
        /// </summary>
        public bool IsIdentityUser { get; set; }
        public bool IsCustomer { get; set; }
        public bool IsAdminUser { get; set; }
        public bool IsTenantUser { get; set; }
    }
}
