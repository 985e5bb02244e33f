/*
 * Response that describes a menu tree as a recursive structure. The tree holds top-level items,
 * and each item can hold child items of the same type, so branches can nest to any depth. One item
 * type mixes branch fields, such as MenuTreeBranchId and ContentType, with product fields.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.MenuTrees.Queries.Hiearchy
{
    public class HierarchyMenuTreeResponse : BaseResponse
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public bool IsMandatory { get; set; }
        public List<MenuTreeItemModel>? MenuTreeItems { get; set; }
    }

    public class MenuTreeItemModel
    {
        public Guid Id { get; set; }
        public MenuTreeItemTypes MenuTreeItemType { get; set; }
        public Guid? MenuTreeBranchId { get; set; }
        public string? BackgroundColor { get; set; }
        public int SortOrder { get; set; }

        public Guid ProductId { get; set; }
        public Guid ProductSurrogateId { get; set; }
        public string? ProductName { get; set; }
        public Guid? ImageId { get; set; }
        public string? ProductDescription { get; set; }
        public decimal? MainVariantDefaultPrice { get; set; }
        public string UnitPriceCurrency { get; set; }

        /// <summary>
        /// Availability entries for the item's product, each pairing a SystemVisibility with
        /// OrderFormats under its own Id.
        /// </summary>
        public List<ProductAvailabilitiesModel> ProductAvailabilities { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Child items of this item. The property is nullable, so a recursive walk must check for
        /// null before it descends.
        /// </summary>
        public List<MenuTreeItemModel>? Items { get; set; }
        public MenuTreeBranchContentTypes ContentType { get; set; }
    }

    public class ProductAvailabilitiesModel
    {
        public Guid Id { get; set; }       
        public SystemVisibility SystemVisibility { get; set; }
        public OrderFormats OrderFormats { get; set; }
    }
}
