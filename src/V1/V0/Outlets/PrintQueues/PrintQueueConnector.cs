/*
 * Sends the print-queue HTTP calls for one outlet: listing queue entries in pages, claiming and
 * unclaiming one entry, and creating a print. Each method builds a request under
 * /api/v1.0/Outlets/{outletId}/PrintQueues with the inherited CreateRestRequest and returns the
 * inherited Execute. Claim and unclaim are both PUTs without a body that differ only in the
 * trailing /Unclaim segment, so the path picked decides which one the server sees.
 */
using Weltetor.Wildcat.Core.SDK.Authentication;
using Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.PrintQueues.Commands.Create;
using RestSharp;
using Serilog;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.PrintQueues;

public class PrintQueueConnector : BaseConnector, IPrintQueueConnector
{
    #region Constructor

    public PrintQueueConnector(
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

    public Task<BaseResponse> GetPrintQueueListAsync(Guid outletId, PagedQuery query, CancellationToken cancellationToken)
    {
        var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/PrintQueues", Method.GET);

        // Paging values from query are added after the request is built and before it is sent; the
        // generic argument names the PrintQueueModel of the List namespace explicitly.
        SetPagedQuery(request, query);
        
        return Execute<PagedResponse<Queries.List.PrintQueueModel>>(request, cancellationToken);
    }

    public Task<BaseResponse> ClaimPrint(Guid outletId, Guid printQueueId, CancellationToken cancellationToken)
    {
        var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/PrintQueues/{printQueueId}", Method.PUT);

        return Execute<SuccessResponse>(request, cancellationToken);
    }

    public Task<BaseResponse> UnclaimPrint(Guid outletId, Guid printQueueId, CancellationToken cancellationToken)
    {
        var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/PrintQueues/{printQueueId}/Unclaim", Method.PUT);

        return Execute<SuccessResponse>(request, cancellationToken);
    }
    
    public Task<BaseResponse> CreatePrint(Guid outletId, CreatePrintQueueCommand command, CancellationToken cancellationToken)
    {
        // Shares its path with GetPrintQueueListAsync; the POST method and the command body tell
        // the two apart.
        var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/PrintQueues", Method.POST, command);
        
        return Execute<SuccessResponse>(request, cancellationToken);
    }
    #endregion
}
