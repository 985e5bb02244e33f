/*
 * Declares asynchronous tenant reads: the tenant itself, one of its users, and a mandatory menu
 * tree query for its outlets.
 */
using Weltetor.Wildcat.Core.SDK.V1.V0.Tenants.Outlets.MenuTrees.Queries.Mandatory;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Tenants;

public interface ITenantConnector
{
    Task<BaseResponse> GetTenantOutletMandatoryMenuTreeAsync(
        Guid tenantId,
        TenantOutletMandatoryMenuTreeQuery query,
        CancellationToken cancellationToken
    );

    Task<BaseResponse> GetTenantAsync(
        Guid              tenantId,
        CancellationToken cancellationToken);

    /// <summary>
    /// includeDeleted is a switch that the caller sets and that is passed along with the user
    /// lookup.
    /// </summary>
    Task<BaseResponse> GetTenantUserAsync(
        Guid              tenantId,
        Guid              tenantUserId,
        bool              includeDeleted,
        CancellationToken cancellationToken);
}
