/*
 * Order acceptance modes with the same names and values as the V0 enum; ProductDecides is the
 * default.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V1.Outlets;

public enum AutoAcceptOrderModes
{
    ProductDecides       = 0,
    AlwaysAutoAccept     = 1,
    AlwaysAcceptManually = 2
}
