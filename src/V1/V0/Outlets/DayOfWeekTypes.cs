/*
 * Flag set of weekdays with one bit per day, from Monday (1) to Sunday (64), plus combined masks.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets;

[Flags]
public enum DayOfWeekTypes
{
    Monday           = 0b00000_00001,
    Tuesday          = 0b00000_00010,
    Wednesday        = 0b00000_00100,
    Thursday         = 0b00000_01000,
    Friday           = 0b00000_10000,
    Saturday         = 0b00001_00000,
    Sunday           = 0b00010_00000,
    /// <summary>
    /// Workdays is 1+2+4+8+16 = 31.
    /// </summary>
    Workdays         = Monday | Tuesday | Wednesday | Thursday | Friday,
    /// <summary>
    /// Weekend is 32 | 64 = 96.
    /// </summary>
    Weekend          = Saturday | Sunday,
    /// <summary>
    /// All is 31 | 96 = 127, all seven bits set.
    /// </summary>
    All              = Workdays | Weekend
}
