/*
 * Flag set of blocked channels; None is 0, and blocking both gives 3.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V1.Outlets;

[Flags]
public enum BlockedVisibilities
{
    None     = 0b00,
    OrderApp = 0b01,
    OrderWeb = 0b10
}
