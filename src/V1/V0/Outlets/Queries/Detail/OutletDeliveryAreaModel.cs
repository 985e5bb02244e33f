/*
 * Delivery area given as an array of coordinate points.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Queries.Detail;

public class OutletDeliveryAreaModel
{
    public DeliveryAreaLocationModel[] Locations { get; set; } = null!;
}
