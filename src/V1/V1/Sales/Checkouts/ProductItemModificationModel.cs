/*
 * Describes one change to a product line of a new checkout, sent inside
 * CheckoutProductItemModel.Modifications. The constructor sets every property, but the public
 * setters let each be changed afterwards. The ingredient, add-on group and replacement ids are
 * nullable and may each be left null. Quantity and FreeAmount are decimals.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts
{
    public class ProductItemModificationModel
    {
        public ProductItemModificationModel(ModificationTypes type, string modification, Guid? ingredientId, Guid? addOnGroupId, Guid? replaceId, string description, decimal quantity, decimal freeAmount)
        {
            Type = type;
            Modification = modification;
            IngredientId = ingredientId;
            AddOnGroupId = addOnGroupId;
            ReplaceId = replaceId;
            Description = description;
            Quantity = quantity;
            FreeAmount = freeAmount;
        }

        public ModificationTypes Type { get; set; }

        public string Modification { get; set; }

        public Guid? IngredientId { get; set; }

        public Guid? AddOnGroupId { get; set; }

        public Guid? ReplaceId { get; set; }

        public string Description { get; set; }

        public decimal Quantity { get; set; }

        public decimal FreeAmount { get; set; }
    }
}
