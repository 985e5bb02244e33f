/*
 * Marks a menu tree item as a branch (0, the default) or a leaf (1).
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.MenuTrees;

public enum MenuTreeItemTypes
{
    Branch = 0,
    Leaf   = 1
}
