/*
 * Separates normal opening hours (0, the default) from exception hours (1).
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets;

public enum HoursTypes
{
    Normal = 0,
    Exception = 1
}
