// Stand-in routes of the Wildcat Core API: client context, tenants, tenant users, products and menu trees.
namespace WildcatCore;

public static class TenantRoutes
{
    public static void MapTenantRoutes(this WebApplication app)
    {
        app.MapGet("/api/v1.0/ClientContext", (HttpContext context, Store store) =>
        {
            var user = context.User();
            var tenantUsers = store.Seed.TenantUsers.Where(t => t.IdentityUserId == user.Id).ToList();
            var authentication = user.Authentications.FirstOrDefault();
            return Results.Ok(new
            {
                IdentityUser = new
                {
                    identityUserId = user.Id, created = user.Created, firstName = user.FirstName, lastName = user.LastName, email = user.Email,
                    authentications = user.Authentications.Select(a => new { provider = a.Provider, providerUserId = a.ProviderUserId })
                },
                TenantUsers = tenantUsers.Select(t => new
                {
                    tenantUserId = t.Id, tenantId = t.TenantId, created = t.Created, modified = t.Modified, identityUserId = t.IdentityUserId,
                    email = t.Email, firstName = t.FirstName, lastName = t.LastName, socialSecurityNumber = t.SocialSecurityNumber,
                    disabled = t.Disabled, deleted = t.Deleted, isTenantAdmin = t.IsTenantAdmin,
                    userAuthentications = t.Authentications.Select(a => new { authenticationType = a.AuthenticationType, authentication = a.Authentication }),
                    userOutlets = t.OutletIds.Select(o => new { outletId = o }),
                    userPermissionGroups = t.PermissionGroups.Select(p => new { permissionGroupId = p.PermissionGroupId, outletId = p.OutletId })
                }),
                AuthenticationUser = authentication == null ? null : new { authentication.Provider, authentication.ProviderUserId, SignInProvider = "password" },
                IsIdentityUser = true,
                IsCustomer = false,
                IsAdminUser = tenantUsers.Any(t => t.IsTenantAdmin),
                IsTenantUser = tenantUsers.Any()
            });
        });

        app.MapGet("/api/v1.0/ClientContext/Tenants", (HttpContext context, Store store) =>
        {
            var tenantUsers = store.Seed.TenantUsers.Where(t => t.IdentityUserId == context.User().Id && t.Deleted == null);
            return Results.Ok(new
            {
                Tenants = tenantUsers.Select(t => new
                {
                    Id = t.TenantId,
                    store.Seed.Tenants.First(x => x.Id == t.TenantId).Name,
                    Outlets = store.Seed.Outlets
                        .Where(o => o.TenantId == t.TenantId && (t.IsTenantAdmin || t.OutletIds.Contains(o.Id)))
                        .Select(o => new { o.Id, o.Name })
                })
            });
        });

        app.MapGet("/api/v1.0/Tenants/{tenantId}", (Guid tenantId, Store store) =>
        {
            var tenant = store.Seed.Tenants.FirstOrDefault(t => t.Id == tenantId);
            if (tenant == null) return Results.NotFound();
            var admin = store.Seed.TenantUsers.FirstOrDefault(u => u.Id == tenant.AdminTenantUserId);
            return Results.Ok(new
            {
                tenant.Id, tenant.Name, CurrencyCode = tenant.Currency, tenant.Currency, tenant.IsEnabled, tenant.Created,
                tenant.HasFlexibleTaxRate, tenant.ShareableTypes,
                Outlets = store.Seed.Outlets.Where(o => o.TenantId == tenantId)
                    .Select(o => new { o.Id, o.Name, Location = $"{o.Street}, {o.City}", o.BusinessNumber }),
                Admin = admin == null ? null : new { admin.Id, OwnerEmail = admin.Email, admin.FirstName, admin.LastName }
            });
        });

        app.MapGet("/api/v1.0/Tenants/{tenantId}/Admins/{tenantUserId}", (Guid tenantId, Guid tenantUserId, bool? includeDeleted, Store store) =>
        {
            var user = store.Seed.TenantUsers.FirstOrDefault(u => u.Id == tenantUserId && u.TenantId == tenantId);
            if (user == null || (user.Deleted != null && includeDeleted != true)) return Results.NotFound();
            return Results.Ok(new
            {
                user.Id, user.FirstName, user.LastName, user.Email, SSN = user.SocialSecurityNumber, user.UserType, user.IsTenantAdmin
            });
        });

        app.MapGet("/api/v1.0/Tenants/{tenantId}/MenuTrees", (Guid tenantId, long? offset, Store store) =>
        {
            var tree = store.Seed.MenuTrees.Where(t => t.TenantId == tenantId && t.IsMandatory).Skip((int)(offset ?? 0)).FirstOrDefault();
            return tree == null ? Results.NotFound() : Results.Ok(new { tree.Id, tree.Name, tree.IsMandatory });
        });

        app.MapGet("/api/v1.1/Tenants/{tenantId}/Products/{productId}", (Guid tenantId, Guid productId, Store store) =>
        {
            var product = store.Seed.Products.FirstOrDefault(p => p.Id == productId && p.TenantId == tenantId);
            if (product == null) return Results.NotFound();
            var currency = store.Seed.Tenants.First(t => t.Id == tenantId).Currency;
            var group = store.Seed.ProductGroups.First(g => g.Id == product.ProductGroupId);
            return Results.Ok(new
            {
                product.Id, ProductId = product.Id, ProductGroup = new { group.Id, group.Name }, product.Name, CustomerFacingName = product.Name,
                TicketName = product.Name, product.Description,
                product.Taxes,
                MenuTreeItems = store.Seed.MenuTrees.Where(t => t.TenantId == tenantId)
                    .SelectMany(t => Branches(t.Items))
                    .SelectMany(b => b.Items.Where(i => i.Type == MenuTreeItem.Leaf && i.ProductId == productId)
                        .Select(i => new { i.Id, MenuTreeBranchId = b.Id, MenuTreeBranchName = b.Name })),
                ProductAvailabilities = product.ProductAvailabilities.Select(a => new { a.SystemVisibility, OrderFormat = a.OrderFormats }),
                product.UseAvailabilityHours, product.AvailabilityHours,
                HasVariants = product.Variants.Count > 1,
                Variants = product.Variants.Select(v => new
                {
                    v.Id, v.Name, CustomerFacingName = v.Name, TicketName = v.Name, v.IsMainProductVariant, v.Position,
                    VariantPrice = new { v.UnitPrice, UnitPriceCurrency = currency, v.AdditionalPrice, AdditionalPriceCurrency = currency }
                }),
                TicketDestinations = store.Seed.TicketDestinations.Where(d => product.TicketDestinationIds.Contains(d.Id)).Select(d => new { d.Id, d.Name })
            });
        });

        app.MapGet("/api/v1.0/Outlets/{outletId}/MenuTrees/{menuTreeId}/Hierarchy",
            (Guid outletId, Guid menuTreeId, int systemVisibility, int orderFormats, int dayOfWeek, DateTimeOffset? orderTime, Store store) =>
        {
            var outlet = store.Outlet(outletId)!;
            var tree = store.Seed.MenuTrees.FirstOrDefault(t => t.Id == menuTreeId);
            if (tree == null || tree.TenantId != outlet.TenantId) return Results.NotFound();
            var currency = store.Tenant(outlet).Currency;

            bool Available(Product product) =>
                product.ProductAvailabilities.Any(a => a.SystemVisibility == systemVisibility && (a.OrderFormats & orderFormats) != 0)
                && (!product.UseAvailabilityHours || product.AvailabilityHours.Any(h => (h.DayOfWeek & dayOfWeek) != 0
                    && (orderTime == null || (orderTime.Value.TimeOfDay >= h.From && orderTime.Value.TimeOfDay < h.From + h.Duration))));

            List<object> Items(IEnumerable<MenuTreeItem> items, Guid? branchId) => items.OrderBy(i => i.SortOrder).Select(item =>
            {
                if (item.Type == MenuTreeItem.Branch)
                {
                    var contentType = (item.Items.Any(i => i.Type == MenuTreeItem.Branch) ? 0b01 : 0)
                        | (item.Items.Any(i => i.Type == MenuTreeItem.Leaf && Available(Product(i))) ? 0b10 : 0);
                    return (object?)new
                    {
                        item.Id, MenuTreeItemType = item.Type, MenuTreeBranchId = branchId, item.BackgroundColor, item.SortOrder, item.Name,
                        Items = Items(item.Items, item.Id), ContentType = contentType
                    };
                }

                var product = Product(item);
                if (!Available(product)) return null;
                var main = product.Variants.First(v => v.IsMainProductVariant);
                return new
                {
                    item.Id, MenuTreeItemType = item.Type, MenuTreeBranchId = branchId, item.BackgroundColor, item.SortOrder,
                    ProductId = product.Id, ProductName = product.Name, ProductDescription = product.Description,
                    Name = product.Name, MainVariantDefaultPrice = main.UnitPrice + main.AdditionalPrice, UnitPriceCurrency = currency,
                    ProductAvailabilities = product.ProductAvailabilities
                };
            }).Where(i => i != null).ToList()!;

            Product Product(MenuTreeItem leaf) => store.Seed.Products.First(p => p.Id == leaf.ProductId);

            return Results.Ok(new { tree.Id, tree.Name, tree.IsMandatory, MenuTreeItems = Items(tree.Items, null) });
        });
    }

    static IEnumerable<MenuTreeItem> Branches(IEnumerable<MenuTreeItem> items) =>
        items.Where(i => i.Type == MenuTreeItem.Branch).SelectMany(b => Branches(b.Items).Prepend(b));
}
