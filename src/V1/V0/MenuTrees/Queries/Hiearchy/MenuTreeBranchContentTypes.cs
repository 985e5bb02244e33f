/*
 * Flag set of branch content kinds; Branch | Leaf equals 3 and selects both.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.MenuTrees.Queries.Hiearchy;

[Flags]
public enum MenuTreeBranchContentTypes
{
    Branch = 0b001,
    Leaf   = 0b010
}
