/*
 * Address and coordinate value types. AddressModel is filled once through its constructor and can
 * only be read from outside afterwards. LocationModel stays freely settable and is held by
 * reference, so changing it after construction also changes the address's location.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0
{
    public class AddressModel
    {
        public AddressModel(string street, string zipCode, string city, string state, string country, LocationModel location)
        {
            Street = street;
            ZipCode = zipCode;
            City = city;
            State = state;
            Country = country;
            Location = location;
        }

        public string Street { get; private set; }
        public string ZipCode { get; private set; }
        public string City { get; private set; }
        public string State { get; private set; }
        public string Country { get; private set; }
        public LocationModel Location { get; private set; }
    }

    public class LocationModel
    {
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
    }
}
