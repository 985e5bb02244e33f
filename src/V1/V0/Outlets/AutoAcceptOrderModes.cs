/*
 * Order acceptance modes; ProductDecides is 0, so it is the default value.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets;

public enum AutoAcceptOrderModes
{
    ProductDecides       = 0,
    AlwaysAutoAccept     = 1,
    AlwaysAcceptManually = 2
}
