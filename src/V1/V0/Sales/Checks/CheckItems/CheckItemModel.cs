/*
 * One item to add to a check: its variant, a new item id supplied by the caller, a quantity, a
 * kitchen note, a price and modifications.
 */
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.CheckItems;

public class CheckItemModel
{
    public CheckItemModel(Guid variantId, Guid newCheckItemId, decimal quantity, string kitchenMessage, CheckItemPriceModel price, List<ProductItemModificationModel> modifications)
    {
        VariantId = variantId;
        NewCheckItemId = newCheckItemId;
        Quantity = quantity;
        KitchenMessage = kitchenMessage;
        Price = price;
        // The list is stored by reference, so later changes the caller makes to it show up here.
        Modifications = modifications;
    }

    public Guid VariantId { get; }

    public Guid NewCheckItemId { get; }

    public decimal Quantity { get; }

    public string KitchenMessage { get; }

    public CheckItemPriceModel Price { get; }

    public List<ProductItemModificationModel> Modifications { get; }
}
