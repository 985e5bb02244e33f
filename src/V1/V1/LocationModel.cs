/*
 * Latitude and longitude held as decimals rather than floating-point doubles.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V1
{
    public class LocationModel
    {
        public decimal Latitude { get; set; }

        public decimal Longitude { get; set; }
    }
}
