/*
 * Declares asynchronous operations on checks at an outlet: creating a check, adding items,
 * deleting, splitting, merging and creating a payment. Creation takes only an outlet id and a
 * command, and every other call also names an existing check by id. Every call returns
 * Task<BaseResponse> and takes a CancellationToken as its last parameter.
 */
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Commands.Create;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.CheckItems.Commands.Add;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Commands.Delete;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Commands.Update.Split;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Payments.Commands.Create;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Commands.Merge;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks;

public interface ICheckConnector
{
    /// <summary>
    /// No check id is passed here, since the check does not exist yet.
    /// </summary>
    Task<BaseResponse> CreateCheckAsync(
        Guid                outletId,
        CreateCheckCommand  command,
        CancellationToken   cancellationToken);

    Task<BaseResponse> AddCheckItemAsync(
        Guid                outletId,
        Guid                checkId,
        AddCheckItemCommand command,
        CancellationToken   cancellationToken);

    Task<BaseResponse> DeleteCheckAsync(
        Guid                 outletId,
        Guid                 checkId,
        DeleteCheckCommand   command,
        CancellationToken    cancellationToken
    );

    /// <summary>
    /// The check to split is named by checkId, and the split details come in the command.
    /// </summary>
    Task<BaseResponse> SplitCheckAsync(
        Guid                 outletId,
        Guid                 checkId,
        SplitCheckCommand    command,
        CancellationToken    cancellationToken
    );

    /// <summary>
    /// The payment is created on the existing check named by checkId.
    /// </summary>
    Task<BaseResponse> CreateCheckPaymentAsync(
        Guid                 outletId,
        Guid                 checkId,
        CreateCheckPaymentCommand command,
        CancellationToken    cancellationToken
    );
    
    /// <summary>
    /// Only one check id is a parameter, so anything else the merge needs must come from
    /// MergeCheckCommand.
    /// </summary>
    Task<BaseResponse> MergeChecksAsync(
        Guid                 outletId,
        Guid                 checkId,
        MergeCheckCommand    command,
        CancellationToken    cancellationToken
    );
}
