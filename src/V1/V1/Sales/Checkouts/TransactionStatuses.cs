/*
 * Transaction outcomes numbered 0 to 5 without gaps; Processing is the default.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts;

public enum TransactionStatuses
{
    Processing     = 0,
    Success        = 1,
    Refused        = 2,
    Cancelled      = 3,
    Error          = 4,
    ActionRequired = 5,
}
