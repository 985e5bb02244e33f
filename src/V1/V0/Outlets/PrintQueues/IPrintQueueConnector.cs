/*
 * Declares asynchronous print-queue operations for an outlet: listing them a page at a time,
 * creating a print entry, and claiming or unclaiming an existing one. Every call takes an outlet
 * id and returns Task<BaseResponse>.
 */
using Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.PrintQueues.Commands.Create;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.PrintQueues;

public interface IPrintQueueConnector
{
    Task<BaseResponse> GetPrintQueueListAsync(
        Guid                    outletId,
        PagedQuery              query,
        CancellationToken       cancellationToken);

    /// <summary>
    /// Takes the same outlet and print queue ids as UnclaimPrint.
    /// </summary>
    Task<BaseResponse> ClaimPrint (
        Guid                       outletId,
        Guid                       printQueueId,
        CancellationToken          cancellationToken);

    Task<BaseResponse> UnclaimPrint(
        Guid                        outletId,
        Guid                        printQueueId,
        CancellationToken           cancellationToken);

    /// <summary>
    /// Creation takes only the outlet id and the command, with no print queue id.
    /// </summary>
    Task<BaseResponse> CreatePrint(
        Guid                        outletId,
        CreatePrintQueueCommand     command,
        CancellationToken           cancellationToken);
}
