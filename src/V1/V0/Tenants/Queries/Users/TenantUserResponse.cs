/*
 * Tenant user record returned by TenantConnector.GetTenantUserAsync from the Admins route,
 * combining identity fields with a UserTypes value and an IsTenantAdmin flag.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Tenants.Queries.Users
{
    public class TenantUserResponse : BaseResponse
    {
        public Guid Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string SSN { get; set; }
        public UserTypes UserType { get; set; }
        public bool IsTenantAdmin { get; set; }
    }
}
