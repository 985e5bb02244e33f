/*
 * Open or closed state; Opened is 0, so it is the default value.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets;

public enum OpeningHoursStates
{
    Opened = 0,
    Closed = 1,
}
