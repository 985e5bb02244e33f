/*
 * Declares reading an outlet and updating its order format settings, and extends IBaseConnector;
 * unlike V0, it has no general outlet update.
 */
using Weltetor.Wildcat.Core.SDK.V1.V1.Outlets.OrderFormatSettings.Commands.Update;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Outlets;

public interface IOutletConnector : IBaseConnector
{
    Task<BaseResponse> GetOutletAsync(
        Guid              outletId,
        CancellationToken cancellationToken);

    Task<BaseResponse> UpdateOutletOrderFormatSettingsAsync(
        Guid                             outletId,
        UpdateOrderFormatSettingCommand  command,
        CancellationToken                cancellationToken);
}
