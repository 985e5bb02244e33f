/*
 * Sends the refund of one order payment. The outlet id, order id and payment reference form the
 * path, and the RefundOrderCommand is PUT as the body through the inherited CreateRestRequest and
 * Execute, with a SuccessResponse expected. The constructor only forwards its settings to
 * BaseConnector.
 */
using Weltetor.Wildcat.Core.SDK.Authentication;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Orders.Commands;
using RestSharp;
using Serilog;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Orders;

public class OrderConnector : BaseConnector, IOrderConnector
{
    #region Constructor

    public OrderConnector(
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

    public Task<BaseResponse> RefundPaymentAsync(
        Guid outletId,
        Guid orderId,
        Guid ourReference,
        RefundOrderCommand command,
        CancellationToken cancellationToken
    )
    {
        var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/Orders/{orderId}/Payments/{ourReference}/Refund", Method.PUT, command);

        return Execute<SuccessResponse>(request, cancellationToken);
    }

    #endregion
}
