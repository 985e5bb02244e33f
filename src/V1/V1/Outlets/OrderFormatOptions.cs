/*
 * Flag set of order format options with one bit each; all four together equal 15.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Outlets;

[Flags]
public enum OrderFormatOptions
{
    SendSMS                  = 0b_0001,
    AutoReady                = 0b_0010,
    AcceptingPreOrders       = 0b_0100,
    UseMarkAsPickedUp        = 0b_1000
}
