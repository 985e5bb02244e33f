/*
 * One modification on a check item: type, text, optional ingredient, add-on group and replacement
 * ids, a description, a quantity and a free amount. The constructor sets each value once and
 * checks none, so all three optional ids may be null.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.CheckItems;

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

    public ModificationTypes Type { get; }

    public string Modification { get; }

    public Guid? IngredientId { get; }

    public Guid? AddOnGroupId { get; }

    public Guid? ReplaceId { get; }

    public string Description { get; }

    public decimal Quantity { get; }

    public decimal FreeAmount { get; }
}
