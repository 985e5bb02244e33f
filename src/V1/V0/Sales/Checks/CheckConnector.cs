/*
 * Sends the check calls for one outlet: creating a check, adding items, deleting, splitting,
 * merging and paying. Each method builds a request under /api/v1.0/Outlets/{outletId}/Checks with
 * the inherited CreateRestRequest, passes its command as the body and returns the inherited
 * Execute with the response type to read. The result type differs by call: creation reads a
 * CreatedResponse, adding items and splitting read a MultiCreatedResponse, payment reads a
 * CreateCheckPaymentCommandResponse, and delete and merge read a SuccessResponse.
 */
using Weltetor.Wildcat.Core.SDK.Authentication;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Commands.Create;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Commands.Delete;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Commands.Merge;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Commands.Update.Split;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.CheckItems.Commands.Add;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Payments.Commands.Create;
using RestSharp;
using Serilog;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks;

public class CheckConnector : BaseConnector, ICheckConnector
{
    #region Constructor

    public CheckConnector(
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

    public Task<BaseResponse> CreateCheckAsync(
        Guid outletId,
        CreateCheckCommand command,
        CancellationToken cancellationToken
    )
    {
        var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/Checks", Method.POST, command);

        return Execute<CreatedResponse>(request, cancellationToken);
    }

    public Task<BaseResponse> AddCheckItemAsync(
        Guid outletId,
        Guid checkId,
        AddCheckItemCommand command,
        CancellationToken cancellationToken
    )
    {
        // Every item in the command goes out in one POST, and the reply is read as a
        // MultiCreatedResponse.
        var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/Checks/{checkId}/Items", Method.POST, command);

        return Execute<MultiCreatedResponse>(request, cancellationToken);
    }

    public Task<BaseResponse> DeleteCheckAsync(
        Guid outletId,
        Guid checkId,
        DeleteCheckCommand command,
        CancellationToken cancellationToken
    )
    {
        // A DELETE that still carries a body, the reason and PIN override of DeleteCheckCommand.
        var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/Checks/{checkId}", Method.DELETE, command);

        return Execute<SuccessResponse>(request, cancellationToken);
    }

    public Task<BaseResponse> SplitCheckAsync(
        Guid outletId,
        Guid checkId,
        SplitCheckCommand command,
        CancellationToken cancellationToken
    )
    {
        // Split is a PUT on a sub-path of the source check, and the part count travels in the
        // body.
        var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/Checks/{checkId}/Split", Method.PUT, command);

        return Execute<MultiCreatedResponse>(request, cancellationToken);
    }

    public Task<BaseResponse> CreateCheckPaymentAsync(Guid outletId, Guid checkId, CreateCheckPaymentCommand command, CancellationToken cancellationToken)
    {
        var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/Checks/{checkId}/Payments", Method.POST, command);

        return Execute<CreateCheckPaymentCommandResponse>(request, cancellationToken);
    }

    public Task<BaseResponse> MergeChecksAsync(Guid outletId, Guid checkId, MergeCheckCommand command, CancellationToken cancellationToken)
    {
        // The path names only the source check; the check to merge into comes from the command
        // body.
        var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/Checks/{checkId}/Merge", Method.PUT, command);

        return Execute<SuccessResponse>(request, cancellationToken);
    }

    #endregion
}
