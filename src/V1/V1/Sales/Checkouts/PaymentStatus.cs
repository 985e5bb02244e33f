/*
 * Payment states from Created (0) to Error (7); value 2 names no member.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts;

public enum PaymentStatus
{
    Created         = 0,
    Processing      = 1,
    Authorized      = 3,
    CapturePending  = 4,
    Captured        = 5,
    Canceled        = 6,
    Error           = 7,
}
