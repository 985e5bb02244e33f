/*
 * The customer shown on a checkout detail: email, full name, user Guid, phone, and an AddressModel
 * filled through its constructor.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.Detail
{
    public class CustomerModel
    {
        public string Email { get; set; }
        public string FullName { get; set; }
        public Guid UserId { get; set; }
        public AddressModel Address { get; set; }
        public string Phone { get; set; }
    }
}
