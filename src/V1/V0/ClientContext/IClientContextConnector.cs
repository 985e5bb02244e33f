/*
 * Contract for two cancellable client-context calls, each typed as a plain BaseResponse rather
 * than a specific response type.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.ClientContext
{
    public interface IClientContextConnector : IBaseConnector
    {
        Task<BaseResponse> GetContextTenantsAsync(CancellationToken cancellationToken);
        Task<BaseResponse> GetContextAsync(CancellationToken cancellationToken);
    }
}
