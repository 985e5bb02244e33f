/*
 * Declares reading an outlet's orders a page at a time and fetching one order.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Orders;

public interface IOrderConnector
{
    Task<BaseResponse> GetOrdersListAsync(
        Guid                         outletId,
        PagedQuery                   query,
        CancellationToken            cancellationToken);

    /// <summary>
    /// Takes orderId before outletId, the reverse of the other calls here; both are Guid, so
    /// swapped arguments still compile.
    /// </summary>
    Task<BaseResponse> GetOrder(
        Guid                          orderId,
        Guid                          outletId,
        CancellationToken             cancellationToken);
}
