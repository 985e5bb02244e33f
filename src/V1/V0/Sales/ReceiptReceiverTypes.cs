/*
 * Cashier is bit 1 and Customer is bit 2, so both together give 3.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales;

public enum ReceiptReceiverTypes
{
    Cashier  = 0b_01,
    Customer = 0b_10
}
