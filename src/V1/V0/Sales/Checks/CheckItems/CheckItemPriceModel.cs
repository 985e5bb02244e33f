/*
 * Unit price and additional price of a check item as two decimals, set once in the constructor.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.CheckItems;

public class CheckItemPriceModel
{
    public CheckItemPriceModel(decimal unitPrice, decimal additionalPrice)
    {
        UnitPrice = unitPrice;
        AdditionalPrice = additionalPrice;
    }

    public decimal UnitPrice { get; }

    public decimal AdditionalPrice { get; }
}
