/*
 * Sends the outlet HTTP calls of version 1.0: reading one outlet, updating it and updating its
 * order-format settings. Every method builds a request with the inherited CreateRestRequest,
 * putting the outlet id in the path and any command in the body. It then returns the inherited
 * Execute, naming the response type to read. The constructor only forwards its settings to
 * BaseConnector, so the base URL, token accessor and client details are held there.
 */
using Weltetor.Wildcat.Core.SDK.Authentication;
using Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Commands.Update;
using Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.OrderFormatSettings.Commands.Update;
using Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Queries.Detail;
using RestSharp;
using Serilog;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets;

public class OutletConnector : BaseConnector, IOutletConnector
{
    #region Constructor

    public OutletConnector(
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

    public Task<BaseResponse> GetOutletAsync(Guid outletId, CancellationToken cancellationToken)
    {
        // The result is typed as BaseResponse, so callers check its runtime type to reach the
        // OutletDetailResponse fields.
        var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}", Method.GET);

        return Execute<OutletDetailResponse>(request, cancellationToken);
    }

    public Task<BaseResponse> UpdateOutletAsync(Guid outletId, UpdateOutletCommand command, CancellationToken cancellationToken)
    {
        var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}", Method.PUT, command);

        // An update reads only a SuccessResponse; the changed outlet is not returned and needs a
        // new GetOutletAsync call.
        return Execute<SuccessResponse>(request, cancellationToken);
    }

    /// <summary>
    /// Marked obsolete, so calls still compile but raise a warning that points to an
    /// OutletConnector in another namespace; the request sent is unchanged.
    /// </summary>
    [Obsolete($"Use {nameof(OutletConnector)} In {nameof(Weltetor)}.{nameof(Wildcat)}.{nameof(Core)}.{nameof(SDK)}.{nameof(V1)}.{nameof(V1)}.{nameof(Outlets)} instead.")]
    public Task<BaseResponse> UpdateOutletOrderFormatSettingsAsync(Guid outletId, UpdateOrderFormatSettingCommand command, CancellationToken cancellationToken)
    {
        var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/OrderFormatSettings", Method.PUT, command);

        return Execute<SuccessResponse>(request, cancellationToken);
    }

    #endregion
}
