/*
 * Opened (0, the default) or Closed (1), the same values as the V0 enum.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V1.Outlets;

public enum OpeningHoursStates
{
    Opened = 0,
    Closed = 1
}
