// Stand-in data of the Wildcat Core API: the seed.json records and what the sales routes create, in memory.
using System.Text.Json;

namespace WildcatCore;

public class Store
{
    public Seed Seed { get; init; } = new();
    public List<Checkout> Checkouts { get; } = new();
    public List<Order> Orders { get; } = new();
    public List<Ticket> Tickets { get; } = new();
    public List<Check> Checks { get; } = new();
    public List<Print> Prints { get; } = new();

    public static Store Load(string path) =>
        new() { Seed = JsonSerializer.Deserialize<Seed>(File.ReadAllText(path), WildcatCoreServer.Json)! };

    public Outlet? Outlet(Guid outletId) => Seed.Outlets.FirstOrDefault(o => o.Id == outletId);

    public Tenant Tenant(Outlet outlet) => Seed.Tenants.First(t => t.Id == outlet.TenantId);

    public object Money(Outlet outlet, decimal amount) => new { Amount = amount, Tenant(outlet).Currency };

    public (Product Product, Variant Variant)? Variant(Guid tenantId, Guid variantId) =>
        Seed.Products.Where(p => p.TenantId == tenantId)
            .SelectMany(p => p.Variants.Where(v => v.Id == variantId).Select(v => ((Product, Variant)?)(p, v)))
            .FirstOrDefault();

    /// <summary>The totals that checkouts and orders share: prices include tax, and there are no discounts or fees here.</summary>
    public Dictionary<string, object?> Amounts(Outlet outlet, decimal inclTax, decimal exclTax) => new()
    {
        ["TotalAmount"] = Money(outlet, inclTax), ["TaxAmount"] = Money(outlet, inclTax - exclTax),
        ["SubtotalInclTax"] = Money(outlet, inclTax), ["SubtotalExclTax"] = Money(outlet, exclTax),
        ["SubTotalDiscountInclTax"] = Money(outlet, 0), ["SubTotalDiscountExclTax"] = Money(outlet, 0),
        ["FeeAmountInclTax"] = Money(outlet, 0), ["FeeAmountExclTax"] = Money(outlet, 0)
    };
}

public class Seed
{
    public List<Tenant> Tenants { get; set; } = new();
    public List<Outlet> Outlets { get; set; } = new();
    public List<Fee> Fees { get; set; } = new();
    public List<ProductGroup> ProductGroups { get; set; } = new();
    public List<Product> Products { get; set; } = new();
    public List<TicketDestination> TicketDestinations { get; set; } = new();
    public List<MenuTree> MenuTrees { get; set; } = new();
    public List<IdentityUser> IdentityUsers { get; set; } = new();
    public List<TenantUser> TenantUsers { get; set; } = new();
    public List<Client> Clients { get; set; } = new();
}

public class Tenant
{
    public Guid Id { get; set; }
    public string Name { get; set; } = "";
    public string Currency { get; set; } = "";
    public bool IsEnabled { get; set; }
    public DateTime Created { get; set; }
    public Guid AdminTenantUserId { get; set; }
    public int ShareableTypes { get; set; }
    public bool HasFlexibleTaxRate { get; set; }
}

public class Outlet
{
    public Guid Id { get; set; }
    public Guid TenantId { get; set; }
    public string Name { get; set; } = "";
    public string? LegalName { get; set; }
    public string? BusinessNumber { get; set; }
    public string Street { get; set; } = "";
    public string Zip { get; set; } = "";
    public string City { get; set; } = "";
    public string Telephone { get; set; } = "";
    public decimal Latitude { get; set; }
    public decimal Longitude { get; set; }
    public string TimeZoneId { get; set; } = "";
    public TimeSpan TimeZoneOffset { get; set; }
    public int AutoAcceptOrderMode { get; set; }
    public List<OpeningHours> OpeningHours { get; set; } = new();
    public JsonElement? DeliveryArea { get; set; }
    public int SupportedOrderFormats { get; set; }
    public List<OutletFees> Fees { get; set; } = new();
    public TimeSpan AutoOrderVoucherBasisTime { get; set; }
    public bool GenerateAutoOrderVoucherBasis { get; set; }
    public List<OrderFormatSetting> OrderFormatSettings { get; set; } = new();
    public int Options { get; set; }
    public JsonElement? VoucherTracking { get; set; }
    public List<OutletTable> Tables { get; set; } = new();
}

public class OutletTable
{
    public Guid Id { get; set; }
    public int Number { get; set; }
}

public class OpeningHours
{
    public int Type { get; set; }
    public int State { get; set; }
    public int OrderFormat { get; set; }
    public int DayOfWeek { get; set; }
    public DateTime? PeriodFrom { get; set; }
    public DateTime? PeriodTo { get; set; }
    public TimeSpan From { get; set; }
    public TimeSpan Duration { get; set; }
    public string? Reason { get; set; }
    public bool IsDefault { get; set; }
    public int Position { get; set; }
}

public class OutletFees
{
    public int OrderFormat { get; set; }
    public List<Guid> FeeIds { get; set; } = new();
}

public class OrderFormatSetting
{
    public const int AutoReady = 0b_0010;

    public int OrderFormat { get; set; }
    public TimeSpan PreparationTime { get; set; }
    public int Options { get; set; }
    public decimal MinimumOrder { get; set; }
}

public class Fee
{
    public Guid Id { get; set; }
    public string Name { get; set; } = "";
}

public class ProductGroup
{
    public Guid Id { get; set; }
    public string Name { get; set; } = "";
}

public class Product
{
    public Guid Id { get; set; }
    public Guid TenantId { get; set; }
    public Guid ProductGroupId { get; set; }
    public string Name { get; set; } = "";
    public string? Description { get; set; }
    public List<Tax> Taxes { get; set; } = new();
    public List<Availability> ProductAvailabilities { get; set; } = new();
    public bool UseAvailabilityHours { get; set; }
    public List<AvailabilityHour> AvailabilityHours { get; set; } = new();
    public List<Variant> Variants { get; set; } = new();
    public List<Guid> TicketDestinationIds { get; set; } = new();

    public decimal TaxRate => Taxes.Sum(t => t.Rate);

    public decimal ExclTax(decimal amountInclTax) => Math.Round(amountInclTax / (1 + TaxRate / 100), 2);
}

public class Tax
{
    public Guid Id { get; set; }
    public int TaxType { get; set; }
    public decimal Rate { get; set; }
}

public class Availability
{
    public Guid Id { get; set; }
    public int SystemVisibility { get; set; }
    public int OrderFormats { get; set; }
}

public class AvailabilityHour
{
    public Guid Id { get; set; }
    public int OrderFormat { get; set; }
    public int? SystemVisibility { get; set; }
    public int DayOfWeek { get; set; }
    public TimeSpan From { get; set; }
    public TimeSpan Duration { get; set; }
}

public class Variant
{
    public Guid Id { get; set; }
    public string Name { get; set; } = "";
    public bool IsMainProductVariant { get; set; }
    public decimal UnitPrice { get; set; }
    public decimal AdditionalPrice { get; set; }
    public int Position { get; set; }
}

public class TicketDestination
{
    public Guid Id { get; set; }
    public string Name { get; set; } = "";
    public int PrinterType { get; set; }
    public JsonElement? Printer { get; set; }
}

public class MenuTree
{
    public Guid Id { get; set; }
    public Guid TenantId { get; set; }
    public string Name { get; set; } = "";
    public bool IsMandatory { get; set; }
    public List<MenuTreeItem> Items { get; set; } = new();
}

public class MenuTreeItem
{
    public const int Branch = 0, Leaf = 1;

    public Guid Id { get; set; }
    public int Type { get; set; }
    public string? Name { get; set; }
    public Guid? ProductId { get; set; }
    public int SortOrder { get; set; }
    public string? BackgroundColor { get; set; }
    public List<MenuTreeItem> Items { get; set; } = new();
}

public class IdentityUser
{
    public Guid Id { get; set; }
    public string Token { get; set; } = "";
    public DateTime Created { get; set; }
    public string FirstName { get; set; } = "";
    public string LastName { get; set; } = "";
    public string Email { get; set; } = "";
    public List<IdentityAuthentication> Authentications { get; set; } = new();
}

public class IdentityAuthentication
{
    public int Provider { get; set; }
    public string ProviderUserId { get; set; } = "";
}

public class TenantUser
{
    public Guid Id { get; set; }
    public Guid TenantId { get; set; }
    public Guid IdentityUserId { get; set; }
    public DateTime Created { get; set; }
    public DateTime Modified { get; set; }
    public string Email { get; set; } = "";
    public string FirstName { get; set; } = "";
    public string LastName { get; set; } = "";
    public string SocialSecurityNumber { get; set; } = "";
    public DateTime? Disabled { get; set; }
    public DateTime? Deleted { get; set; }
    public bool IsTenantAdmin { get; set; }
    public int UserType { get; set; }
    public List<TenantAuthentication> Authentications { get; set; } = new();
    public List<Guid> OutletIds { get; set; } = new();
    public List<PermissionGroup> PermissionGroups { get; set; } = new();
}

public class TenantAuthentication
{
    public int AuthenticationType { get; set; }
    public string Authentication { get; set; } = "";
}

public class PermissionGroup
{
    public Guid PermissionGroupId { get; set; }
    public Guid OutletId { get; set; }
}

public enum ClientTypes
{
    Pos = 0,
    OrderManager = 1,
    Kds = 2,
    Waiter = 3
}

public class Client
{
    public Guid Id { get; set; }
    public Guid OutletId { get; set; }
    public string Name { get; set; } = "";
    public ClientTypes ClientType { get; set; }
    public DateTime LastOnline { get; set; }
    public string? HardwareKey { get; set; }
    public string? NotificationToken { get; set; }
    public JsonElement? Printer { get; set; }
}
