/*
 * A single delivery-area point whose coordinates are kept as decimal values.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Queries.Detail;

public class DeliveryAreaLocationModel
{
    public decimal Latitude { get; set; }

    public decimal Longitude { get; set; }
}
