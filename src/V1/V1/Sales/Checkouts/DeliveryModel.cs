/*
 * Delivery address, phone and recipient, used by both the create command and the checkout detail.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts
{
    public class DeliveryModel
    {
        public AddressModel Address { get; set; }

        public string Phone { get; set; }

        public string Recipient { get; set; }
    }
}
