/*
 * Sends the checkout payment decisions for one outlet: accepting or cancelling the payment of a
 * checkout. Both methods PUT their command as the body to a path holding the outlet and checkout
 * ids, using the inherited CreateRestRequest and Execute.
 */
using Weltetor.Wildcat.Core.SDK.Authentication;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checkouts.Payments.Commands.Accept;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checkouts.Payments.Commands.Cancel;
using RestSharp;
using Serilog;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checkouts;

public class CheckoutConnector : BaseConnector, ICheckoutConnector
{
    #region Constructor

    public CheckoutConnector(
        string baseUrl,
        ITokenAccessor tokenAccessor,
        string languageCode,
        string client,
        Guid? clientId,
        string clientVersion,
        ILogger logger)
        : base(baseUrl, tokenAccessor, languageCode, client, clientId, clientVersion, logger)
    {
    }

    #endregion

    #region Public Methods

    public Task<BaseResponse> AcceptCheckoutPaymentAsync(Guid outletId, Guid checkoutId,
        PaymentAcceptCheckoutCommand command, CancellationToken cancellationToken)
    {
        var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/Checkouts/{checkoutId}/PaymentAccept",
            Method.PUT, command);

        // Only acceptance reads a typed body, PaymentAcceptCheckoutCommandResponse with the order
        // and ticket ids; cancellation reads a SuccessResponse.
        return Execute<PaymentAcceptCheckoutCommandResponse>(request, cancellationToken);
    }

    public Task<BaseResponse> CancelCheckoutPaymentAsync(Guid outletId, Guid checkoutId,
        PaymentCancelCheckoutCommand command,
        CancellationToken cancellationToken)
    {
        // Same path as acceptance except for the last segment, PaymentCancel.
        var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/Checkouts/{checkoutId}/PaymentCancel",
            Method.PUT, command);

        return Execute<SuccessResponse>(request, cancellationToken);
    }

    #endregion
}
