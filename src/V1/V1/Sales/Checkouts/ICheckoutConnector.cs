/*
 * Declares reading a single checkout by id and reading an outlet's checkouts a page at a time;
 * both calls take an outlet id.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts;

public interface ICheckoutConnector
{
    Task<BaseResponse> GetCheckoutAsync(
        Guid                        outletId, 
        Guid                        id,
        CancellationToken           cancellationToken
    );

    Task<BaseResponse> GetCheckoutsListAsync(
        Guid                        outletId,
        PagedQuery                  query,
        CancellationToken           cancellationToken
    );
}
