/*
 * One applied modification on a checkout item, with its cost and total cost as MoneyModel.
 * IngredientId is a plain Guid, so a missing value deserializes as Guid.Empty. ReplaceId and
 * GroupId are nullable and stay null when absent.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.Detail
{
    public class ModificationModel
    {
        public Guid Id { get; set; }
        public ModificationTypes Type { get; set; }
        public string Modification { get; set; }
        public Guid IngredientId { get; set; }
        public string Name { get; set; }
        public Guid? ReplaceId { get; set; }
        public string ReplacementName { get; set; }
        public MoneyModel Cost { get; set; }
        public MoneyModel TotalCost { get; set; }
        public Guid? GroupId { get; set; }
        public string GroupName { get; set; }
        public decimal Quantity { get; set; }
        public decimal FreeAmount { get; set; }
        public int Position { get; set; }
    }
}
