/*
 * Reads caller context, tenant details, tenant users, products and menus through the V0 and V1
 * connectors, checking what the store returns for each caller. Different tokens from ServerFixture
 * show what the admin, the staff and the former staff caller can see, and a bad token shows the
 * unauthorized error. The menu tests first fetch the tenant's mandatory menu tree and then ask for
 * its hierarchy with different order times and days, flattening the tree to compare the visible
 * products. The tests here only read, so their order does not matter.
 */
using Weltetor.Wildcat.Core.SDK.V1;
using Weltetor.Wildcat.Core.SDK.V1.V0.ClientContext;
using Weltetor.Wildcat.Core.SDK.V1.V0.MenuTrees;
using Weltetor.Wildcat.Core.SDK.V1.V0.MenuTrees.Queries.Hiearchy;
using Weltetor.Wildcat.Core.SDK.V1.V0.Tenants;
using Weltetor.Wildcat.Core.SDK.V1.V0.Tenants.Outlets.MenuTrees.Queries.Mandatory;
using Weltetor.Wildcat.Core.SDK.V1.V0.Tenants.Queries.Detail;
using Weltetor.Wildcat.Core.SDK.V1.V0.Tenants.Queries.Users;
using Weltetor.Wildcat.Core.SDK.V1.V1.Products;
using Weltetor.Wildcat.Core.SDK.V1.V1.Products.Detail;
using static Weltetor.Wildcat.Core.SDK.Tests.ServerFixture;
using Tenants = Weltetor.Wildcat.Core.SDK.V1.V0.ClientContext.Queries.Tenants;
using Hierarchy = Weltetor.Wildcat.Core.SDK.V1.V0.MenuTrees.Queries.Hiearchy;
using Users = Weltetor.Wildcat.Core.SDK.V1.V0.ClientContext.Queries.Users;

namespace Weltetor.Wildcat.Core.SDK.Tests;

public class TenantTests : IClassFixture<ServerFixture>
{
    readonly ServerFixture _server;

    public TenantTests(ServerFixture server) => _server = server;

    [Fact]
    public async Task Client_context_names_the_caller_and_its_tenant_users()
    {
        // The admin token is Connect's default, so this context describes the admin caller and its
        // one tenant user with its authentication value.
        var response = await _server.Connect<ClientContextConnector>().GetContextAsync(CancellationToken.None);

        var context = Assert.IsType<Users.DetailClientContextQueryResponse>(response);
        Assert.Equal("anna@harbourfoods.example", context.IdentityUser.Email);
        Assert.True(context.IsAdminUser);
        Assert.True(context.IsTenantUser);
        var tenantUser = Assert.Single(context.TenantUsers);
        Assert.Equal(TenantId, tenantUser.TenantId);
        Assert.Equal("1111", Assert.Single(tenantUser.UserAuthenticationDtos).Authentication);
    }

    [Fact]
    public async Task Client_context_tenants_hold_the_outlets_the_caller_may_use()
    {
        // Takes a token so one helper can compare what each caller is allowed to see.
        async Task<List<Tenants.TenantModel>> TenantsOf(string token) =>
            Assert.IsType<Tenants.DetailClientContextQueryResponse>(
                await _server.Connect<ClientContextConnector>(token).GetContextTenantsAsync(CancellationToken.None)).Tenants;

        // The admin sees both outlets of the one tenant, the staff caller only Pier, and the
        // former staff caller no tenant at all.
        Assert.Equal(2, Assert.Single(await TenantsOf(AdminToken)).Outlets.Count);
        Assert.Equal(PierOutletId, Assert.Single(Assert.Single(await TenantsOf(StaffToken)).Outlets).Id);
        Assert.Empty(await TenantsOf(FormerStaffToken));
    }

    [Fact]
    public async Task A_wrong_token_gives_a_standard_error()
    {
        // An unknown token is turned into a StandardErrorResponse whose message includes
        // Unauthorized, not into an exception.
        var response = await _server.Connect<ClientContextConnector>("no-such-token").GetContextAsync(CancellationToken.None);

        Assert.Contains("Unauthorized", Assert.IsType<StandardErrorResponse>(response).Message);
    }

    [Fact]
    public async Task Tenant_detail_lists_its_outlets_and_admin()
    {
        var tenant = Assert.IsType<TenantDetailResponse>(await _server.Connect<TenantConnector>().GetTenantAsync(TenantId, CancellationToken.None));

        Assert.Equal("EUR", tenant.Currency);
        Assert.Equal("anna@harbourfoods.example", tenant.Admin.OwnerEmail);
        Assert.Contains(tenant.Outlets, o => o.Id == PierOutletId && o.Location == "Pier 4, Stockholm");
    }

    [Fact]
    public async Task A_deleted_tenant_user_is_found_only_when_deleted_ones_are_included()
    {
        var connector = _server.Connect<TenantConnector>();

        // The third argument includes deleted users: without it the former staff user is NotFound,
        // with it the user is returned.
        Assert.IsType<NotFoundResponse>(await connector.GetTenantUserAsync(TenantId, FormerStaffTenantUserId, false, CancellationToken.None));
        var user = Assert.IsType<TenantUserResponse>(await connector.GetTenantUserAsync(TenantId, FormerStaffTenantUserId, true, CancellationToken.None));
        Assert.Equal("19950303-3456", user.SSN);
    }

    [Fact]
    public async Task The_tenant_has_a_mandatory_menu_tree_and_the_query_pages_it()
    {
        var connector = _server.Connect<TenantConnector>();
        // A default query returns the first mandatory tree; an offset of 1 skips it and finds
        // nothing, so the tenant has exactly one.
        var response = await connector.GetTenantOutletMandatoryMenuTreeAsync(TenantId, new TenantOutletMandatoryMenuTreeQuery(), CancellationToken.None);

        var tree = Assert.IsType<TenantOutletMandatoryMenuTreeQueryResponse>(response);
        Assert.True(tree.IsMandatory);
        Assert.Equal("Main menu", tree.Name);
        Assert.IsType<NotFoundResponse>(await connector.GetTenantOutletMandatoryMenuTreeAsync(
            TenantId, new TenantOutletMandatoryMenuTreeQuery { Offset = 1 }, CancellationToken.None));
    }

    [Fact]
    public async Task Product_detail_gives_variants_prices_and_where_it_stands_in_the_menu()
    {
        var connector = _server.Connect<ProductConnector>();

        var product = Assert.IsType<DetailProductQueryResponse>(await connector.GetProductDetailsAsync(TenantId, BurgerId, CancellationToken.None));
        // The variant's price is given as an addition to the product price.
        Assert.Equal(4.00m, product.Variants.Single(v => v.Id == BurgerDoubleVariantId).VariantPrice.AdditionalPrice);
        Assert.Equal("Food", Assert.Single(product.MenuTreeItems).MenuTreeBranchName);
        Assert.Equal("Kitchen", Assert.Single(product.TicketDestinations).Name);
        // Looking the product up under another tenant is NotFound.
        Assert.IsType<NotFoundResponse>(await connector.GetProductDetailsAsync(Guid.NewGuid(), BurgerId, CancellationToken.None));
    }

    [Fact]
    public async Task Menu_hierarchy_leaves_out_products_by_order_format_and_by_day()
    {
        // The hierarchy query needs the mandatory tree's id, so it is read first.
        var tree = Assert.IsType<TenantOutletMandatoryMenuTreeQueryResponse>(await _server.Connect<TenantConnector>()
            .GetTenantOutletMandatoryMenuTreeAsync(TenantId, new TenantOutletMandatoryMenuTreeQuery(), CancellationToken.None));
        var connector = _server.Connect<MenuTreeConnector>();

        // Asks for the take-away POS hierarchy on a given day, with an optional order time, and
        // returns the product names of the leaf items in tree order.
        async Task<List<string?>> Leaves(DayOfWeekTypes day, DateTime? orderTime)
        {
            var query = new HierarchyMenuTreeQuery(PierOutletId, tree.Id, SystemVisibility.Pos, OrderFormats.TakeAway, orderTime, day);
            var hierarchy = Assert.IsType<HierarchyMenuTreeResponse>(
                await connector.GetMenuItemsHierarchyAsync(PierOutletId, tree.Id, query, CancellationToken.None));
            // Flattens the tree depth first, each item before its children, so the leaves come out
            // in menu order; a null child list counts as empty.
            IEnumerable<Hierarchy.MenuTreeItemModel> All(List<Hierarchy.MenuTreeItemModel>? items) => (items ?? new()).SelectMany(i => All(i.Items).Prepend(i));
            return All(hierarchy.MenuTreeItems).Where(i => i.MenuTreeItemType == MenuTreeItemTypes.Leaf).Select(i => i.ProductName).ToList();
        }

        // On Saturday with no order time the breakfast bowl is left out; on Monday it shows at
        // 08:30 but not at 12:30, so both the day and the time of day filter products.
        Assert.Equal(new[] { "Burger", "Fries" }, await Leaves(DayOfWeekTypes.Saturday, null));
        Assert.Equal(new[] { "Burger", "Breakfast bowl", "Fries" }, await Leaves(DayOfWeekTypes.Monday, new DateTime(2026, 12, 7, 8, 30, 0)));
        Assert.Equal(new[] { "Burger", "Fries" }, await Leaves(DayOfWeekTypes.Monday, new DateTime(2026, 12, 7, 12, 30, 0)));
    }
}
