/*
 * One item line in a checkout detail. Prices come as tax-inclusive and tax-exclusive pairs: unit
 * prices as UnitPriceModel (a unit price plus an additional price), and totals and discount
 * amounts as MoneyModel. Quantity is decimal. Taxes uses this namespace's TaxModel (type and
 * rate), not the Products TaxModel with its Id.
 */
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.Detail
{
    public class CheckoutItemModel
    {
        public Guid Id { get; set; }
        public ProductModel Product { get; set; }
        public decimal Quantity { get; set; }
        public decimal UnitQuantity { get; set; }
        public string Unit { get; set; }
        public UnitTypes UnitType { get; set; }
        public UnitPriceModel UnitPriceInclTax { get; set; }
        public UnitPriceModel UnitPriceExclTax { get; set; }
        public MoneyModel TotalPriceInclTax { get; set; }
        public MoneyModel TotalPriceExclTax { get; set; }
        public MoneyModel DiscountAmountInclTax { get; set; }
        public MoneyModel DiscountAmountExclTax { get; set; }
        public DiscountValueModel Discount { get; set; }
        public List<TaxModel> Taxes { get; set; }

        public List<ModificationModel> Modifications { get; set; }
    }
}
