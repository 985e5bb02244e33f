/*
 * Outlet link for a tenant user. A null OutletId makes TenantUserModel grant IsTenantAdmin.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.ClientContext.Queries.Users
{
    public class TenantUserOutletModel
    {
        public TenantUserOutletModel(Guid? outletId)
        {
            OutletId = outletId;
        }

        public Guid? OutletId { get; }
    }
}
