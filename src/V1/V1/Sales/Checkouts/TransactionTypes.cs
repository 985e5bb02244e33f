/*
 * Transaction kinds 0 to 5; CancelOrRefund is a separate value from Cancel and from Refund.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts;

public enum TransactionTypes
{
    Authorize      = 0,
    Capture        = 1,
    Action         = 2,
    CancelOrRefund = 3,
    Cancel         = 4,
    Refund         = 5,
}
