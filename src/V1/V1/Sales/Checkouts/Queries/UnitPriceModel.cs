/*
 * A unit price and an additional price, each held as a MoneyModel.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries
{
    public class UnitPriceModel
    {
        public MoneyModel UnitPrice { get; set; }
        public MoneyModel AdditionalPrice { get; set; }
    }
}
