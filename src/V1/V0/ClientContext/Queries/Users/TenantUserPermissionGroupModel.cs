/*
 * Assigns a permission group to a tenant user at one outlet. Unlike TenantUserOutletModel,
 * OutletId here is required and not nullable.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.ClientContext.Queries.Users
{

    public class TenantUserPermissionGroupModel
    {
        public TenantUserPermissionGroupModel(Guid permissionGroupId, Guid outletId)
        {
            PermissionGroupId = permissionGroupId;
            OutletId = outletId;
        }

        public Guid PermissionGroupId { get; }
        public Guid OutletId { get; }
    }
}
