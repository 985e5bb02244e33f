/*
 * Customer, delivery, modification and product shapes read from ticket detail responses.
 * DetailSubTicketQueryResponse resolves CustomerModel and DeliveryModel from this namespace
 * because its own namespace is nested inside this one. Customer and delivery each hold their own
 * AddressModel, so a ticket can carry two separate addresses.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets
{
    public class CustomerModel
    {
        public Guid CustomerId { get; set; }
        public string Email { get; set; }
        public string FullName { get; set; }
        public AddressModel Address { get; set; }
        public string Phone { get; set; }
    }

    public class DeliveryModel
    {
        public AddressModel Address { get; set; }
        public string Phone { get; set; }
        public string Recipient { get; set; }
    }

    public class ModificationModel
    {
        public Guid Id { get; set; }
        public ModificationTypes Type { get; set; }
        public string Modification { get; set; }
        public Guid IngredientId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// IngredientId is a plain Guid, while ReplaceId and GroupId may be null.
        /// </summary>
        public Guid? ReplaceId { get; set; }
        public string ReplacementName { get; set; }
        public Guid? GroupId { get; set; }
        public string GroupName { get; set; }
        public decimal Quantity { get; set; }
        public int Position { get; set; }
    }

    public class ProductModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string VariantName { get; set; }
        public bool HasVariants { get; set; }
    }
}
