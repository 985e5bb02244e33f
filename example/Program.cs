// Shows the SDK at work: who the caller is, an outlet and its menu, then a checkout paid and its ticket started.
// Arguments: [base URL] [access token]; by default the stand-in server of stubs/WildcatCore and a token of its seed.json.
using Serilog;
using Weltetor.Wildcat.Core.SDK.Authentication;
using Weltetor.Wildcat.Core.SDK.V1;
using Weltetor.Wildcat.Core.SDK.V1.V0.ClientContext;
using Weltetor.Wildcat.Core.SDK.V1.V0.MenuTrees;
using Weltetor.Wildcat.Core.SDK.V1.V0.MenuTrees.Queries.Hiearchy;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checkouts.Payments.Commands.Accept;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.Commands.Update.Status;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.Queries.Detail;
using Weltetor.Wildcat.Core.SDK.V1.V0.Tenants;
using Weltetor.Wildcat.Core.SDK.V1.V0.Tenants.Outlets.MenuTrees.Queries.Mandatory;
using Weltetor.Wildcat.Core.SDK.V1.V1.Outlets.Queries.Detail;
using Weltetor.Wildcat.Core.SDK.V1.V1.Products;
using Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts;
using Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.Detail;
using DetailProductQueryResponse = Weltetor.Wildcat.Core.SDK.V1.V1.Products.Detail.DetailProductQueryResponse;
using Users = Weltetor.Wildcat.Core.SDK.V1.V0.ClientContext.Queries.Users;
using Tenants = Weltetor.Wildcat.Core.SDK.V1.V0.ClientContext.Queries.Tenants;
using V0Checkouts = Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checkouts;
using V1Outlets = Weltetor.Wildcat.Core.SDK.V1.V1.Outlets;

// Walks through one session against the server at the base URL in the first argument, using the
// access token from the second. It reads the caller and its first tenant, then that tenant's first
// outlet and its menu leaves for one order format. It creates, pays and reads back a checkout,
// then moves the ticket created for it to in progress. Every connector gets the same base URL,
// token, language, client name and version, and later steps use ids taken from earlier answers.
var baseUrl = args.Length > 0 ? args[0] : "http://127.0.0.1:5080";
var token = new StaticToken(args.Length > 1 ? args[1] : "anna-admin-token");
// A Serilog logger built with no sinks, so the connectors' log calls write nothing.
var logger = new LoggerConfiguration().CreateLogger();
// Every call below gets CancellationToken.None, so none of them can be cancelled.
var none = CancellationToken.None;

// 1. The caller, and the tenants and outlets it may use.
var clientContext = new ClientContextConnector(baseUrl, token, "en", "Example", null, "1.0", logger);
var me = Expect<Users.DetailClientContextQueryResponse>(await clientContext.GetContextAsync(none));
// First throws if the caller has no tenants, and again at the outlet lookup if the tenant has no
// outlets.
var tenant = Expect<Tenants.DetailClientContextQueryResponse>(await clientContext.GetContextTenantsAsync(none)).Tenants.First();
Console.WriteLine($"1. {me.IdentityUser.FirstName} {me.IdentityUser.LastName} uses {tenant.Name}: {string.Join(", ", tenant.Outlets.Select(o => o.Name))}");

// 2. The first outlet.
var outletId = tenant.Outlets.First().Id;
var outlet = Expect<OutletDetailResponse>(await new V1Outlets.OutletConnector(baseUrl, token, "en", "Example", null, "1.0", logger).GetOutletAsync(outletId, none));
Console.WriteLine($"2. {outlet.Name} takes {outlet.SupportedOrderFormats}");

// 3. The tenant's mandatory menu tree, and its leaves for the outlet's first order format, now.
var tree = Expect<TenantOutletMandatoryMenuTreeQueryResponse>(await new TenantConnector(baseUrl, token, "en", "Example", null, "1.0", logger)
    .GetTenantOutletMandatoryMenuTreeAsync(tenant.Id, new TenantOutletMandatoryMenuTreeQuery(), none));
// Enum.GetValues lists members in order of their values, so this takes the lowest-valued format
// other than None whose bits the outlet supports, and throws if there is none.
var orderFormat = Enum.GetValues<OrderFormats>().First(f => f != OrderFormats.None && outlet.SupportedOrderFormats.HasFlag(f));
var now = DateTime.Now;
// Shifts .NET's Sunday-first numbering to a Monday-first bit position. For example, Wednesday is
// 3, (3 + 6) % 7 gives 2, and 1 << 2 is 4, so Monday is bit 0 and Sunday is bit 6.
var today = (DayOfWeekTypes)(1 << (((int)now.DayOfWeek + 6) % 7));
var hierarchy = Expect<HierarchyMenuTreeResponse>(await new MenuTreeConnector(baseUrl, token, "en", "Example", null, "1.0", logger)
    .GetMenuItemsHierarchyAsync(outletId, tree.Id, new HierarchyMenuTreeQuery(outletId, tree.Id, SystemVisibility.Pos, orderFormat, now, today), none));
// Flattens the nested menu into its leaf items, in tree order.
var leaves = Leaves(hierarchy.MenuTreeItems).ToList();
Console.WriteLine($"3. {tree.Name} for {orderFormat}: {string.Join(", ", leaves.Select(l => $"{l.ProductName} {l.MainVariantDefaultPrice:0.00} {l.UnitPriceCurrency}"))}");

// 4. A checkout of two of the first leaf's product, in its main variant.
var product = Expect<DetailProductQueryResponse>(await new ProductConnector(baseUrl, token, "en", "Example", null, "1.0", logger)
    .GetProductDetailsAsync(tenant.Id, leaves.First().ProductId, none));
var checkouts = new CheckoutConnector(baseUrl, token, "en", "Example", null, "1.0", logger);
// The checkout holds one item: quantity 2 of the product's main variant. First throws if no
// variant is marked as main.
var created = Expect<CreatedResponse>(await checkouts.CreateCheckoutAsync(outletId, new CreateCheckoutCommand
{
    OrderFormat = orderFormat,
    ServiceTime = new ServiceTimeModel { Kind = ServiceTimeKinds.AsSoonAsPossible, Time = now },
    Item = new CheckoutProductItemModel { VariantId = product.Variants.First(v => v.IsMainProductVariant).Id, Quantity = 2 }
}, none));
// Reads the checkout back, because the creation answer only carries its id; the reference number,
// summary and total come from this read.
var checkout = Expect<DetailCheckoutQueryResponse>(await checkouts.GetCheckoutAsync(outletId, created.Id, none));
Console.WriteLine($"4. Checkout {checkout.ReferenceNumber}: {checkout.Summary}, total {checkout.TotalAmount.Amount:0.00} {checkout.TotalAmount.Currency}");

// 5. Its payment accepted.
var accepted = Expect<PaymentAcceptCheckoutCommandResponse>(await new V0Checkouts.CheckoutConnector(baseUrl, token, "en", "Example", null, "1.0", logger)
    .AcceptCheckoutPaymentAsync(outletId, checkout.Id, new PaymentAcceptCheckoutCommand(TimeSpan.FromMinutes(10)), none));
Console.WriteLine($"5. Payment accepted: order {accepted.OrderId}, ticket {accepted.TicketId}");

// 6. Its ticket set in progress, and read back.
var tickets = new TicketConnector(baseUrl, token, "en", "Example", null, "1.0", logger);
// The SuccessResponse is checked and then dropped; the status is confirmed by the read on the next
// line.
Expect<SuccessResponse>(await tickets.UpdateStatusAsync(outletId, accepted.TicketId, new UpdateTicketStatusCommand(TicketStatuses.InProgress, null), none));
var ticket = Expect<DetailTicketQueryResponse>(await tickets.GetTicketAsync(outletId, accepted.TicketId, none));
Console.WriteLine($"6. Ticket {ticket.TicketNumber} is {ticket.Status}");

// Returns the response when it has the expected type. Any other answer, such as an error response,
// prints its type name and, for a StandardErrorResponse, its message. A null answer prints "No
// answer". In both cases the process ends with exit code 1. The final return only satisfies C#'s
// rule that every path yields a value.
static T Expect<T>(BaseResponse response) where T : BaseResponse
{
    if (response is T expected) return expected;
    Console.Error.WriteLine($"{response?.GetType().Name ?? "No answer"}: {(response as StandardErrorResponse)?.Message}");
    Environment.Exit(1);
    return null!;
}

// Depth-first: a Leaf item is returned itself without looking at its children. Any other item is
// replaced by the leaves of its own Items, and a null list counts as empty.
static IEnumerable<MenuTreeItemModel> Leaves(List<MenuTreeItemModel>? items) =>
    (items ?? new()).SelectMany(i => i.MenuTreeItemType == MenuTreeItemTypes.Leaf ? new[] { i } : Leaves(i.Items));

/// <summary>
/// Gives every connector the same fixed access token for the whole run.
/// </summary>
class StaticToken : ITokenAccessor
{
    public StaticToken(string accessToken) => AccessToken = accessToken;

    public string? AccessToken { get; }
}
