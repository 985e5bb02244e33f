/*
 * Declares one refund call on an order; it takes the outlet id, the order id and a separate
 * reference id besides the refund command.
 */
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Orders.Commands;
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Orders;

public interface IOrderConnector
{
    Task<BaseResponse> RefundPaymentAsync(
        Guid                          outletId,
        Guid                          orderId,
        Guid                          ourReference,
        RefundOrderCommand            command,
        CancellationToken             cancellationToken);
}
