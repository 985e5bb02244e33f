/*
 * One add-on group attached to a product. Id and AddOnGroupId are separate Guids, and the amount
 * limits and free amount are decimals. The price after the free amount is split into an amount and
 * a currency string rather than a MoneyModel.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Products.Detail
{
    public class AddOnGroupModel
    {
        public Guid Id { get; set; }
        public Guid AddOnGroupId { get; set; }
        public string AddOnGroupName { get; set; }
        public int Position { get; set; }
        public decimal MinimumAmount { get; set; }
        public decimal MaximumAmount { get; set; }
        public bool AllowMultiple { get; set; }
        public decimal FreeAmount { get; set; }
        public decimal AfterFreePriceAmount { get; set; }
        public string AfterFreePriceCurrency { get; set; }
        public string CustomerFacingName { get; set; }
    }
}
