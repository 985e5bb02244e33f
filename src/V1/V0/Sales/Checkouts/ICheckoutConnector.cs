/*
 * Declares accepting and cancelling a payment on a checkout; both calls take outlet and checkout
 * ids plus a command, and the interface extends IBaseConnector.
 */
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checkouts.Payments.Commands.Accept;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checkouts.Payments.Commands.Cancel;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checkouts;

public interface ICheckoutConnector : IBaseConnector
{
    Task<BaseResponse> AcceptCheckoutPaymentAsync(
        Guid                             outletId,
        Guid                             checkoutId,
        PaymentAcceptCheckoutCommand     command,
        CancellationToken                cancellationToken);

    /// <summary>
    /// Has the same shape as the accept call; only the command type differs.
    /// </summary>
    Task<BaseResponse> CancelCheckoutPaymentAsync(
        Guid                             outletId,
        Guid                             checkoutId,
        PaymentCancelCheckoutCommand     command,
        CancellationToken                cancellationToken);
}
