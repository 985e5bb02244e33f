/*
 * Normal hours (0, the default) versus exception hours (1), matching the V0 enum.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V1.Outlets;

public enum HoursTypes
{
    Normal    = 0,
    Exception = 1
}
