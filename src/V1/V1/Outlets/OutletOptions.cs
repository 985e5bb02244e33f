/*
 * Outlet option flags at bits 1 and 2; setting both gives 3.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V1.Outlets;

[Flags]
public enum OutletOptions
{
    SendSMSToAppUsers = 0b01,
    CustomersFetchTableOrders = 0b10
}
