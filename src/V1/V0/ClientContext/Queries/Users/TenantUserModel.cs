/*
 * Read-only record of one user within one tenant, with a link back to the identity user,
 * timestamps, optional Disabled and Deleted values and three child collections. The constructor
 * normalizes the optional collections and derives IsTenantAdmin, so every property is settled once
 * construction finishes.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.ClientContext.Queries.Users
{
    public class TenantUserModel
    {
        public TenantUserModel(
            Guid tenantUserId, Guid tenantId,
            DateTime created, DateTime modified,
            Guid identityUserId,
            string email, string firstName, string lastName, string socialSecurityNumber,
            DateTime? disabled, DateTime? deleted,
            bool isTenantAdmin,
            IEnumerable<TenantUserAuthenticationModel>? userAuthentications,
            IEnumerable<TenantUserOutletModel>? userOutlets,
            IEnumerable<TenantUserPermissionGroupModel>? userPermissionGroups)
        {
            TenantUserId = tenantUserId;
            TenantId = tenantId;

            Created = created;
            Modified = modified;

            IdentityUserId = identityUserId;
            Email = email;

            FirstName = firstName;
            LastName = lastName;
            SocialSecurityNumber = socialSecurityNumber;

            Disabled = disabled;
            Deleted = deleted;

            // Each optional sequence is copied into a new list, and a null sequence becomes an
            // empty list. As a result the three collections are never null, and later changes to
            // the sequences passed in do not show here.
            UserAuthenticationDtos = userAuthentications?.ToList() ?? new List<TenantUserAuthenticationModel>(0);
            UserOutletDtos = userOutlets?.ToList() ?? new List<TenantUserOutletModel>(0);
            UserPermissionGroupDtos = userPermissionGroups?.ToList() ?? new List<TenantUserPermissionGroupModel>(0);

            // Admin status is also granted when any outlet link has no OutletId. For example,
            // isTenantAdmin false with outlet ids [A, null] gives true, while [A, B] stays false.
            // This step runs after UserOutletDtos is built because it reads that list.
            IsTenantAdmin = isTenantAdmin || UserOutletDtos.Any(s => !s.OutletId.HasValue);
        }

        public Guid TenantUserId { get; }
        public Guid TenantId { get; }
        public DateTime Created { get; }
        public DateTime Modified { get; }
        public Guid IdentityUserId { get; }
        public string Email { get; }

        public string FirstName { get; }
        public string LastName { get; }
        public string SocialSecurityNumber { get; }

        public DateTime? Disabled { get; }
        public DateTime? Deleted { get; }

        public IReadOnlyCollection<TenantUserAuthenticationModel> UserAuthenticationDtos { get; }
        public IReadOnlyCollection<TenantUserOutletModel> UserOutletDtos { get; }
        public IReadOnlyCollection<TenantUserPermissionGroupModel> UserPermissionGroupDtos { get; }

        public bool IsTenantAdmin { get; }
    }
}
