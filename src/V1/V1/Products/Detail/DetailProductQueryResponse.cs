/*
 * Product detail response with its variants, prices, ingredients, stock and availability rules.
 * DetailProductQueryResponse is the root, and VariantModel holds most of the pricing and stock
 * data. IngredientModel and ReplacementIngredientModel sit below VariantModel for ingredient
 * swaps. Prices appear as amount-plus-currency pairs in several shapes that are not
 * interchangeable types. Every collection is a List reference and may be null.
 */
using System.Collections.Generic;
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Products.Detail
{
    public class DetailProductQueryResponse : BaseResponse
    {
        public Guid Id { get; set; }
        public Guid ProductId { get; set; }
        public ProductGroupModel ProductGroup { get; set; }
        public string Name { get; set; }
        public string CustomerFacingName { get; set; }
        public string TicketName { get; set; }
        public string ProductTag { get; set; }
        public string ProductNumber { get; set; }
        public string Description { get; set; }
        public string AllergyInformation { get; set; }
        /// <summary>
        /// Image is an optional Guid reference, not image data.
        /// </summary>
        public Guid? Image { get; set; }
        public List<TaxModel> Taxes { get; set; }
        public List<MenuTreeItemModel> MenuTreeItems { get; set; }
        public List<BlockedForOutletModel> BlockedForOutlets { get; set; }
        /// <summary>
        /// ProductAvailabilities pairs a visibility with an order format, while AvailabilityHours
        /// adds day and time windows. UseAvailabilityHours is a separate flag beside that list.
        /// </summary>
        public List<ProductAvailabilityModel> ProductAvailabilities { get; set; }
        public bool UseAvailabilityHours { get; set; }
        public List<ProductAvailabilityHourModel> AvailabilityHours { get; set; }
        public bool HasVariants { get; set; }
        public bool AutoAccept { get; set; }
        public List<VariantModel> Variants { get; set; }
        /// <summary>
        /// This resolves to the Id/Name TicketDestinationModel in this namespace, not the
        /// printer-bearing one used by sub-ticket responses.
        /// </summary>
        public List<TicketDestinationModel> TicketDestinations { get; set; }
        public List<OutletShareQueryModel> OutletShares { get; set; }
        public CourseModel Course { get; set; }
        public bool HasOptions { get; set; }
        public bool HasRequiredOptions { get; set; }
        public bool IsMainVariantOpenPrice { get; set; }
    }

    public class IngredientModel
    {
        public Guid Id { get; set; }
        public Guid IngredientId { get; set; }
        public string IngredientName { get; set; }
        public bool IsMandatory { get; set; }
        public bool HasReplacements { get; set; }
        public int Position { get; set; }
        public List<ReplacementIngredientModel> Replacements { get; set; }
    }

    public class MenuTreeItemModel
    {
        public Guid Id { get; set; }
        public Guid MenuTreeBranchId { get; set; }
        public string MenuTreeBranchName { get; set; }
    }

    public class OutletStockModel
    {
        public Guid StockProductId { get; set; }
        public Guid OutletId { get; set; }
        public Guid ProductVariantId { get; set; }
        /// <summary>
        /// Stock and reorder counts are decimals, so fractional stock can be represented.
        /// </summary>
        public decimal StockCount { get; set; }
        public decimal ReorderCount { get; set; }
    }

    /// <summary>
    /// PriceModel has the same four members as VariantPriceModel, but the two are distinct types:
    /// ProductOverridePriceModel uses this one and VariantModel uses the other.
    /// </summary>
    public class PriceModel
    {
        public decimal UnitPrice { get; set; }
        public string UnitPriceCurrency { get; set; }
        public decimal AdditionalPrice { get; set; }
        public string AdditionalPriceCurrency { get; set; }
    }

    public class PricePresetModel
    {
        public Guid PricePresetId { get; set; }
        public string PricePresetName { get; set; }
        public decimal UnitPriceAmount { get; set; }
        public string UnitPriceCurrency { get; set; }
        public int Position { get; set; }
    }

    public class ProductAvailabilityHourModel
    {
        public Guid Id { get; set; }
        public OrderFormats OrderFormat { get; set; }
        /// <summary>
        /// This is nullable here, while ProductAvailabilityModel requires a SystemVisibility value.
        /// </summary>
        public SystemVisibility? SystemVisibility { get; set; }
        public DayOfWeekTypes DayOfWeek { get; set; }
        /// <summary>
        /// Each window is a start and a length: From 18:00 with Duration 08:00 sums to 1.02:00:00,
        /// crossing midnight.
        /// </summary>
        public TimeSpan From { get; set; }
        public TimeSpan Duration { get; set; }
    }

    public class ProductAvailabilityModel
    {
        public SystemVisibility SystemVisibility { get; set; }
        public OrderFormats OrderFormat { get; set; }
    }

    public class ProductOverridePriceModel
    {
        public Guid OutletId { get; set; }
        public Guid? PriceGroupId { get; set; }
        /// <summary>
        /// The property is named OrderFormats, plural, while the matching
        /// ReplacementOverridePriceModel member is OrderFormat.
        /// </summary>
        public OrderFormats OrderFormats { get; set; }
        public string OutletName { get; set; }
        public string PriceGroupName { get; set; }
        public string OrderFormatName { get; set; }
        public PriceModel Price { get; set; }
        public string Currency { get; set; }
    }

    public class ReplacementIngredientModel
    {
        public Guid IngredientId { get; set; }
        public string IngredientName { get; set; }
        public decimal IngredientPrice { get; set; }
        public int Position { get; set; }
        /// <summary>
        /// OverridePrice sits beside both IngredientPrice and Price, with outlet or price-group
        /// entries in Prices; the model itself does not pick which amount applies.
        /// </summary>
        public bool OverridePrice { get; set; }
        public decimal Price { get; set; }
        public string Currency { get; set; }
        public List<ReplacementOverridePriceModel> Prices { get; set; }
    }

    public class ReplacementOverridePriceModel
    {
        /// <summary>
        /// OutletId is nullable here but not in ProductOverridePriceModel, so a replacement price
        /// entry can lack an outlet.
        /// </summary>
        public Guid? OutletId { get; set; }
        public Guid? PriceGroupId { get; set; }
        public OrderFormats OrderFormat { get; set; }
        public string OutletName { get; set; }
        public string PriceGroupName { get; set; }
        public string OrderFormatName { get; set; }
        public decimal Price { get; set; }
        public string Currency { get; set; }
    }

    public class TicketDestinationModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }

    public class UpsellGroupModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }

    public class VariantModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string CustomerFacingName { get; set; }
        public string TicketName { get; set; }
        /// <summary>
        /// IsMainProductVariant marks a variant among Variants.
        /// DetailProductQueryResponse.IsMainVariantOpenPrice is kept apart from each variant's own
        /// IsOpenPrice.
        /// </summary>
        public bool IsMainProductVariant { get; set; }
        public string Description { get; set; }
        public List<BlockedForOutletModel> BlockedForOutlets { get; set; }
        public bool UseBasePrice { get; set; }
        public bool HideSubProducts { get; set; }
        /// <summary>
        /// QuantityPerMain and DefaultQuantity are ints, so fractional quantities cannot be
        /// expressed here, unlike the decimal Quantity on ticket modifications.
        /// </summary>
        public int QuantityPerMain { get; set; }
        public int DefaultQuantity { get; set; }
        public bool IsOpenPrice { get; set; }
        public VariantPriceModel VariantPrice { get; set; }
        public List<ProductOverridePriceModel> OverridePrices { get; set; }
        /// <summary>
        /// MaterialCost reuses VariantPriceModel, so a cost carries the same unit and additional
        /// amounts with currency strings as a price.
        /// </summary>
        public VariantPriceModel MaterialCost { get; set; } 
        public bool HasIngredient { get; set; }
        public List<IngredientModel> Ingredients { get; set; }
        public bool HasAddOnGroups { get; set; }
        public List<AddOnGroupModel> AddOnGroups { get; set; }
        public List<UpsellGroupModel> UpsellGroups { get; set; }
        public int Position { get; set; }
        /// <summary>
        /// These three nullable members hold one stock record per variant. OutletStocks replaces
        /// them with one OutletStockModel per outlet, each with its own StockCount and
        /// ReorderCount.
        /// </summary>
        [Obsolete("Use OutletStocks")]
        public Guid? StockProductId { get; set; }
        [Obsolete("Use OutletStocks")]
        public decimal? Count { get; set; }
        [Obsolete("Use OutletStocks")]
        public decimal? ReorderCount { get; set; }
        public List<OutletStockModel> OutletStocks { get; set; }
        /// <summary>
        /// Each price preset carries its own amount and currency, separate from VariantPrice and
        /// OverridePrices.
        /// </summary>
        public List<PricePresetModel> PricePresets { get; set; }
    }

    public class VariantPriceModel
    {
        public decimal UnitPrice { get; set; }
        public string UnitPriceCurrency { get; set; }
        public decimal AdditionalPrice { get; set; }
        public string AdditionalPriceCurrency { get; set; }
    }
}
