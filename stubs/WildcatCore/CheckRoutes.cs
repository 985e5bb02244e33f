// Stand-in routes of the Wildcat Core API: checks (items, split, merge, payments, delete) and print queues.
namespace WildcatCore;

public static class CheckRoutes
{
    const int Full = 1, CertainAmount = 2, CertainItems = 3;
    const int Cashier = 0b_01, Customer = 0b_10;
    const int Completed = 1;
    static readonly string[] PaymentMethodTypes = { "None", "Custom", "Order", "Cash", "Rounding" };

    public static void MapCheckRoutes(this WebApplication app)
    {
        app.MapPost("/api/v1.0/Outlets/{outletId}/Checks", (Guid outletId, CreateCheck command, Store store) =>
        {
            if (store.Checks.Any(c => c.Id == command.CheckId)) return WildcatCoreServer.Bad("The check id is in use.");
            var check = new Check
            {
                Id = command.CheckId ?? Guid.NewGuid(), OutletId = outletId, OrderFormat = command.OrderFormat,
                SalesLocationType = command.SalesLocationType, SalesLocationId = command.SalesLocationId
            };
            store.Checks.Add(check);
            return Results.Ok(new { check.Id });
        });

        app.MapPost("/api/v1.0/Outlets/{outletId}/Checks/{checkId}/Items", (Guid outletId, Guid checkId, AddCheckItems command, Store store) =>
        {
            var check = store.Checks.FirstOrDefault(c => c.Id == checkId && c.OutletId == outletId);
            if (check == null) return Results.NotFound();
            check.Items.AddRange(command.Items.Select(i => new CheckItem
            {
                Id = i.NewCheckItemId, VariantId = i.VariantId, Quantity = i.Quantity, UnitPrice = i.Price.UnitPrice, AdditionalPrice = i.Price.AdditionalPrice
            }));
            return Results.Ok(new { Ids = command.Items.Select(i => i.NewCheckItemId) });
        });

        app.MapPut("/api/v1.0/Outlets/{outletId}/Checks/{checkId}/Split", (Guid outletId, Guid checkId, SplitCheck command, Store store) =>
        {
            var check = store.Checks.FirstOrDefault(c => c.Id == checkId && c.OutletId == outletId);
            if (check == null) return Results.NotFound();
            if (command.Parts < 2) return WildcatCoreServer.Bad("A check is split into two parts or more.");
            foreach (var item in check.Items) item.Quantity /= command.Parts;
            var parts = Enumerable.Range(1, command.Parts - 1).Select(_ => new Check
            {
                Id = Guid.NewGuid(), OutletId = outletId, OrderFormat = check.OrderFormat, SalesLocationType = check.SalesLocationType,
                SalesLocationId = check.SalesLocationId,
                Items = check.Items.Select(i => new CheckItem
                {
                    Id = Guid.NewGuid(), VariantId = i.VariantId, Quantity = i.Quantity, UnitPrice = i.UnitPrice, AdditionalPrice = i.AdditionalPrice
                }).ToList()
            }).ToList();
            store.Checks.AddRange(parts);
            return Results.Ok(new { Ids = parts.Select(p => p.Id).Prepend(check.Id) });
        });

        app.MapPut("/api/v1.0/Outlets/{outletId}/Checks/{checkId}/Merge", (Guid outletId, Guid checkId, MergeCheck command, Store store) =>
        {
            var check = store.Checks.FirstOrDefault(c => c.Id == checkId && c.OutletId == outletId);
            var target = store.Checks.FirstOrDefault(c => c.Id == command.TargetCheckId && c.OutletId == outletId);
            if (check == null || target == null) return Results.NotFound();
            if (check == target) return WildcatCoreServer.Bad("A check can't be merged into itself.");
            target.Items.AddRange(check.Items);
            store.Checks.Remove(check);
            return WildcatCoreServer.Success();
        });

        app.MapPost("/api/v1.0/Outlets/{outletId}/Checks/{checkId}/Payments", (Guid outletId, Guid checkId, CreateCheckPayment command, HttpContext context, Store store) =>
        {
            var check = store.Checks.FirstOrDefault(c => c.Id == checkId && c.OutletId == outletId);
            if (check == null) return Results.NotFound();
            var outlet = store.Outlet(outletId)!;
            var left = check.Items.Sum(i => i.Total) - check.PaidAmount;
            var items = (command.CheckItemIds ?? new()).Select(id => check.Items.FirstOrDefault(i => i.Id == id)).ToList();
            if (command.PaymentType is not (Full or CertainAmount or CertainItems)) return WildcatCoreServer.Bad("Unknown payment type.");
            var amount = command.PaymentType switch
            {
                Full => left,
                CertainAmount => command.CertainAmount ?? 0,
                _ => items.Sum(i => i?.Total ?? 0)
            };
            if (amount < 0) return WildcatCoreServer.Bad("The amount can't be negative.");
            if (command.PaymentType == CertainItems && items.Any(i => i == null || i.Paid)) return WildcatCoreServer.Bad("An item is not on the check or is paid already.");
            if (amount > left) return WildcatCoreServer.Bad($"The amount is more than the {left:0.00} left to pay.");

            if (command.PaymentType == CertainItems) items.ForEach(i => i!.Paid = true);
            check.PaidAmount += amount;
            var paymentId = command.PaymentId ?? Guid.NewGuid();
            check.PaymentIds.Add(paymentId);
            if (check.PaidAmount == check.Items.Sum(i => i.Total) && check.OrderId == null)
            {
                var order = new Order
                {
                    Id = Guid.NewGuid(), OutletId = outletId, OrderFormat = check.OrderFormat, Total = check.PaidAmount, Source = context.Request.Headers["Client"],
                    TotalExclTax = check.Items.Sum(i => store.Variant(outlet.TenantId, i.VariantId)?.Product.ExclTax(i.Total) ?? i.Total),
                    CreatedAt = DateTime.UtcNow, Payments = check.PaymentIds.Select(id => new OrderPayment { OurReference = id }).ToList()
                };
                store.Orders.Add(order);
                check.OrderId = order.Id;
            }

            var method = PaymentMethodTypes.ElementAtOrDefault(command.MethodType) ?? command.MethodType.ToString();
            var amountText = $"{amount:0.00} {store.Tenant(outlet).Currency}";
            return Results.Ok(new
            {
                command.PaymentType, PaymentMethod = new { Id = paymentId.ToString(), Type = command.MethodType }, Amount = store.Money(outlet, amount),
                Status = Completed, check.OrderId,
                Receipts = new[] { Cashier, Customer }.Select(receiver => new
                {
                    ReceiverType = receiver, NeedsSignature = false,
                    ReceiptTexts = new[] { new { Key = "Amount", Name = "Amount", Value = amountText }, new { Key = "Method", Name = "Method", Value = method } }
                })
            });
        });

        app.MapDelete("/api/v1.0/Outlets/{outletId}/Checks/{checkId}", (Guid outletId, Guid checkId, Store store) =>
            store.Checks.RemoveAll(c => c.Id == checkId && c.OutletId == outletId) == 0 ? Results.NotFound() : WildcatCoreServer.Success());

        app.MapPost("/api/v1.0/Outlets/{outletId}/PrintQueues", (Guid outletId, CreatePrint command, Store store) =>
        {
            store.Prints.Add(new Print
            {
                Id = Guid.NewGuid(), OutletId = outletId, PrintId = command.PrintId, PrintAggregateId = command.PrintAggregateId, PrintType = command.PrintType
            });
            return WildcatCoreServer.Success();
        });

        app.MapGet("/api/v1.0/Outlets/{outletId}/PrintQueues", (Guid outletId, HttpRequest request, Store store) =>
            WildcatCoreServer.Paged(request, store.Prints.Where(p => p.OutletId == outletId && p.ClaimedBy == null)
                .Select(p => new { p.Id, p.PrintId, p.PrintAggregateId, p.PrintType })));

        app.MapPut("/api/v1.0/Outlets/{outletId}/PrintQueues/{printQueueId}", (Guid outletId, Guid printQueueId, HttpRequest request, Store store) =>
        {
            var print = store.Prints.FirstOrDefault(p => p.Id == printQueueId && p.OutletId == outletId);
            if (print == null) return Results.NotFound();
            if (!Guid.TryParse(request.Headers["ClientId"], out var clientId)) return WildcatCoreServer.Bad("A print is claimed by the client named in the ClientId header.");
            if (print.ClaimedBy != null && print.ClaimedBy != clientId) return Results.StatusCode(StatusCodes.Status423Locked);
            print.ClaimedBy = clientId;
            return WildcatCoreServer.Success();
        });

        app.MapPut("/api/v1.0/Outlets/{outletId}/PrintQueues/{printQueueId}/Unclaim", (Guid outletId, Guid printQueueId, Store store) =>
        {
            var print = store.Prints.FirstOrDefault(p => p.Id == printQueueId && p.OutletId == outletId);
            if (print == null) return Results.NotFound();
            print.ClaimedBy = null;
            return WildcatCoreServer.Success();
        });
    }
}

public class Check
{
    public Guid Id { get; init; }
    public Guid OutletId { get; init; }
    public int OrderFormat { get; init; }
    public int SalesLocationType { get; init; }
    public Guid SalesLocationId { get; init; }
    public List<CheckItem> Items { get; init; } = new();
    public decimal PaidAmount { get; set; }
    public List<Guid> PaymentIds { get; } = new();
    public Guid? OrderId { get; set; }
}

public class CheckItem
{
    public Guid Id { get; init; }
    public Guid VariantId { get; init; }
    public decimal Quantity { get; set; }
    public decimal UnitPrice { get; init; }
    public decimal AdditionalPrice { get; init; }
    public bool Paid { get; set; }

    public decimal Total => Quantity * (UnitPrice + AdditionalPrice);
}

public class Print
{
    public Guid Id { get; init; }
    public Guid OutletId { get; init; }
    public Guid PrintId { get; init; }
    public Guid? PrintAggregateId { get; init; }
    public int PrintType { get; init; }
    public Guid? ClaimedBy { get; set; }
}

public record CreateCheck(int OrderFormat, int SalesLocationType, Guid SalesLocationId, Guid? CheckId);

public record AddCheckItems(List<NewCheckItem> Items);

public record NewCheckItem(Guid VariantId, Guid NewCheckItemId, decimal Quantity, CheckItemPrice Price);

public record CheckItemPrice(decimal UnitPrice, decimal AdditionalPrice);

public record SplitCheck(int Parts);

public record MergeCheck(Guid TargetCheckId);

public record CreateCheckPayment(Guid? PaymentId, int MethodType, int PaymentType, decimal? CertainAmount, List<Guid>? CheckItemIds);

public record CreatePrint(Guid PrintId, Guid? PrintAggregateId, int PrintType);
