/*
 * Declares fetching the details of one product, looked up by tenant id rather than outlet id.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V1.Products;

public interface IProductConnector
{
    Task<BaseResponse> GetProductDetailsAsync(
        Guid              tenantId,
        Guid              productId,
        CancellationToken cancellationToken
    );
}
