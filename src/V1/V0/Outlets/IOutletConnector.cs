/*
 * Declares asynchronous reads and updates of an outlet and of its order format settings, and
 * extends IBaseConnector. Each call names the outlet by id and returns Task<BaseResponse>.
 */
using Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Commands.Update;
using Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.OrderFormatSettings.Commands.Update;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets;

public interface IOutletConnector : IBaseConnector
{
    Task<BaseResponse> GetOutletAsync(
        Guid              outletId,
        CancellationToken cancellationToken);
    
    Task<BaseResponse> UpdateOutletAsync(
        Guid                 outletId,
        UpdateOutletCommand  command,
        CancellationToken    cancellationToken);

    /// <summary>
    /// Updates only the order format settings, separate from the general outlet update above.
    /// </summary>
    Task<BaseResponse> UpdateOutletOrderFormatSettingsAsync(
        Guid                         outletId,
        UpdateOrderFormatSettingCommand  command,
        CancellationToken             cancellationToken);
}
