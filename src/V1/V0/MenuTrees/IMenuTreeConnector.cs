/*
 * Declares one asynchronous call that fetches the item hierarchy of a menu tree at an outlet,
 * shaped by a hierarchy query.
 */
using Weltetor.Wildcat.Core.SDK.V1.V0.MenuTrees.Queries.Hiearchy;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.MenuTrees;

public interface IMenuTreeConnector
{
    /// <summary>
    /// Needs both the outlet id and the menu tree id, and the result comes back as a BaseResponse.
    /// </summary>
    Task<BaseResponse> GetMenuItemsHierarchyAsync(
        Guid                    outletId,
        Guid                    menuTreeId,
        HierarchyMenuTreeQuery  query,
        CancellationToken       cancellationToken);
}
