// Stand-in routes of the Wildcat Core API: checkouts, the orders and tickets an accepted payment makes, and refunds.
using System.Text.Json;

namespace WildcatCore;

public static class SalesRoutes
{
    const int Canceled = -1, Ready = 1, Received = 7;
    const int InProgress = 1, Done = 2, TicketCanceled = 3;
    const int PartlyRefunded = 1, Refunded = 2;
    const int TableLocation = 1, PosLocation = 2;

    public static void MapSalesRoutes(this WebApplication app)
    {
        app.MapPost("/api/v1.1/Outlets/{outletId}/Checkouts", (Guid outletId, CreateCheckout command, HttpContext context, Store store) =>
        {
            var outlet = store.Outlet(outletId)!;
            if (command.Item == null || store.Variant(outlet.TenantId, command.Item.VariantId) is not (var product, var variant))
                return WildcatCoreServer.Bad("The variant is not one of the tenant's products.");
            var location = command.SalesLocation;
            var table = outlet.Tables.FirstOrDefault(t => t.Id == location?.ID);
            if (location?.Type == TableLocation && table == null) return WildcatCoreServer.Bad("The table is not one of the outlet's tables.");

            var customer = store.Seed.IdentityUsers.FirstOrDefault(u => u.Id == command.CustomerId);
            var now = DateTime.UtcNow;
            var checkout = new Checkout
            {
                Id = Guid.NewGuid(), OutletId = outletId, ReferenceNumber = store.Checkouts.Count(c => c.OutletId == outletId) + 1,
                Created = now, Modified = now, Status = Ready, OrderFormat = command.OrderFormat, ServiceTime = command.ServiceTime,
                Delivery = command.Delivery, Instructions = command.Instructions,
                SalesLocation = location == null ? null : new
                {
                    location.Type, Table = location.Type == TableLocation ? table : null,
                    Pos = location.Type == PosLocation
                        ? store.Seed.Clients.Where(c => c.Id == location.ID && c.OutletId == outletId).Select(c => new { c.Id, c.Name }).FirstOrDefault() : null
                },
                Source = context.Request.Headers["Client"], CustomerId = command.CustomerId,
                CustomerEmail = customer?.Email, CustomerName = customer == null ? null : $"{customer.FirstName} {customer.LastName}",
                Item = new SaleItem(Guid.NewGuid(), product, variant, command.Item.Quantity)
            };
            store.Checkouts.Add(checkout);
            return Results.Ok(new { checkout.Id });
        });

        app.MapGet("/api/v1.1/Outlets/{outletId}/Checkouts/{checkoutId}", (Guid outletId, Guid checkoutId, Store store) =>
        {
            var checkout = store.Checkouts.FirstOrDefault(c => c.Id == checkoutId && c.OutletId == outletId);
            if (checkout == null) return Results.NotFound();
            var outlet = store.Outlet(outletId)!;
            var (item, product, variant) = (checkout.Item, checkout.Item.Product, checkout.Item.Variant);
            return Results.Ok(new
            {
                checkout.Id, checkout.ReferenceNumber, TicketNumber = checkout.Ticket?.TicketNumber, checkout.Created, checkout.Modified, checkout.Status,
                Customer = checkout.CustomerId == null ? null : new { UserId = checkout.CustomerId, Email = checkout.CustomerEmail, FullName = checkout.CustomerName },
                checkout.Delivery, checkout.Instructions, checkout.OrderFormat, checkout.ServiceTime, checkout.Source, checkout.SalesLocation,
                checkout.OrderId, checkout.AuthorizedAt, checkout.CapturedAt, checkout.CanceledAt, checkout.CancelInfo, checkout.Item.Summary,
                Items = new[]
                {
                    new
                    {
                        item.Id, Product = new
                        {
                            product.Id, VariantId = variant.Id, product.Name, VariantName = variant.Name, HasVariants = product.Variants.Count > 1,
                            product.ProductGroupId, ProductGroupName = store.Seed.ProductGroups.First(g => g.Id == product.ProductGroupId).Name
                        },
                        item.Quantity, UnitQuantity = 1, Unit = "pcs", UnitType = 0,
                        UnitPriceInclTax = new { UnitPrice = store.Money(outlet, variant.UnitPrice), AdditionalPrice = store.Money(outlet, variant.AdditionalPrice) },
                        UnitPriceExclTax = new
                        {
                            UnitPrice = store.Money(outlet, product.ExclTax(variant.UnitPrice)), AdditionalPrice = store.Money(outlet, product.ExclTax(variant.AdditionalPrice))
                        },
                        TotalPriceInclTax = store.Money(outlet, item.Total), TotalPriceExclTax = store.Money(outlet, item.TotalExclTax),
                        DiscountAmountInclTax = store.Money(outlet, 0), DiscountAmountExclTax = store.Money(outlet, 0),
                        Taxes = product.Taxes.Select(t => new { Type = t.TaxType, t.Rate }), Modifications = Array.Empty<object>()
                    }
                },
                Fees = Array.Empty<object>(),
                Payments = checkout.Payment == null ? Array.Empty<object>() : new[] { checkout.Payment },
                Tickets = checkout.Ticket == null ? Array.Empty<object>() : new object[] { new { checkout.Ticket.Id, checkout.Ticket.Status, checkout.Ticket.PreparationTime } }
            }.With(store.Amounts(outlet, item.Total, item.TotalExclTax)));
        });

        app.MapGet("/api/v1.1/Outlets/{outletId}/Checkouts", (Guid outletId, HttpRequest request, Store store) =>
            WildcatCoreServer.Paged(request, store.Checkouts.Where(c => c.OutletId == outletId).Select(c => new
            {
                c.Id, c.ReferenceNumber, TicketNumber = c.Ticket?.TicketNumber, c.OrderFormat, c.ServiceTime, c.Item.Summary, c.CustomerName, c.Status,
                c.AuthorizedAt, c.CapturedAt
            })));

        app.MapPut("/api/v1.0/Outlets/{outletId}/Checkouts/{checkoutId}/PaymentAccept", (Guid outletId, Guid checkoutId, AcceptPayment command, Store store) =>
        {
            var checkout = store.Checkouts.FirstOrDefault(c => c.Id == checkoutId && c.OutletId == outletId);
            if (checkout == null) return Results.NotFound();
            if (checkout.Status != Ready) return WildcatCoreServer.Bad("Only a Ready checkout's payment can be accepted.");

            var outlet = store.Outlet(outletId)!;
            var now = DateTime.UtcNow;
            checkout.Payment = new
            {
                Amount = store.Money(outlet, checkout.Item.Total), Method = new { Id = command.IsDummy ? "dummy" : "card", Type = 1 },
                Status = 5, Provider = 0, Transactions = new[] { new { Type = 1, Status = 1, ProviderTransactionId = Guid.NewGuid().ToString() } }
            };
            checkout.Status = Received;
            checkout.AuthorizedAt = checkout.CapturedAt = checkout.Modified = now;
            checkout.Ticket = new Ticket
            {
                Id = Guid.NewGuid(), OutletId = outletId, TicketNumber = store.Tickets.Count(t => t.OutletId == outletId) + 1, Checkout = checkout,
                PreparationTime = command.PreparationTime == null ? null : TimeSpan.Parse(command.PreparationTime), AcceptedAt = now,
                SubTickets = checkout.Item.Product.TicketDestinationIds.Select(d => new SubTicket { Id = Guid.NewGuid(), TicketDestinationId = d }).ToList()
            };
            store.Tickets.Add(checkout.Ticket);
            var order = new Order
            {
                Id = Guid.NewGuid(), OutletId = outletId, OrderFormat = checkout.OrderFormat, Total = checkout.Item.Total, TotalExclTax = checkout.Item.TotalExclTax,
                Source = checkout.Source, CreatedAt = now, TicketNumber = checkout.Ticket.TicketNumber, ReferenceNumber = checkout.ReferenceNumber,
                Payments = { new OrderPayment { OurReference = Guid.NewGuid(), ExternalReference = checkout.Id.ToString() } }
            };
            store.Orders.Add(order);
            checkout.OrderId = order.Id;
            return Results.Ok(new { OrderId = order.Id, TicketId = checkout.Ticket.Id });
        });

        app.MapPut("/api/v1.0/Outlets/{outletId}/Checkouts/{checkoutId}/PaymentCancel", (Guid outletId, Guid checkoutId, CancelPayment command, Store store) =>
        {
            var checkout = store.Checkouts.FirstOrDefault(c => c.Id == checkoutId && c.OutletId == outletId);
            if (checkout == null) return Results.NotFound();
            if (checkout.Status == Received) return WildcatCoreServer.Bad("The checkout has been received and can't be canceled.");
            checkout.Status = Canceled;
            checkout.CanceledAt = checkout.Modified = DateTime.UtcNow;
            checkout.CancelInfo = new { Actor = command.CancelActor, ActorId = command.CancelActorId, Reason = command.CancelReason, ReasonDesc = command.CancelReasonDesc };
            return WildcatCoreServer.Success();
        });

        app.MapGet("/api/v1.1/Outlets/{outletId}/Orders/{orderId}", (Guid outletId, Guid orderId, Store store) =>
        {
            var order = store.Orders.FirstOrDefault(o => o.Id == orderId && o.OutletId == outletId);
            return order == null ? Results.NotFound() : Results.Ok(new
            {
                order.Id, OrderFormats = order.OrderFormat, order.Status, order.RefundedAt, order.Source, order.CreatedAt,
                Payments = order.Payments.Select(p => new { p.Status, p.OurReference, p.ExternalReference }),
                order.TicketNumber, order.ReferenceNumber
            }.With(store.Amounts(store.Outlet(outletId)!, order.Total, order.TotalExclTax)));
        });

        app.MapGet("/api/v1.1/Outlets/{outletId}/Orders", (Guid outletId, HttpRequest request, Store store) =>
            WildcatCoreServer.Paged(request, store.Orders.Where(o => o.OutletId == outletId).Select(o => new { o.Id, o.OrderFormat, o.Status })));

        app.MapPut("/api/v1.0/Outlets/{outletId}/Orders/{orderId}/Payments/{ourReference}/Refund", (Guid outletId, Guid orderId, Guid ourReference, Store store) =>
        {
            var order = store.Orders.FirstOrDefault(o => o.Id == orderId && o.OutletId == outletId);
            var payment = order?.Payments.FirstOrDefault(p => p.OurReference == ourReference);
            if (order == null || payment == null) return Results.NotFound();
            if (payment.Status == Refunded) return WildcatCoreServer.Bad("The payment has been refunded already.");
            payment.Status = Refunded;
            order.Status = order.Payments.All(p => p.Status == Refunded) ? Refunded : PartlyRefunded;
            order.RefundedAt = DateTime.UtcNow;
            return WildcatCoreServer.Success();
        });

        app.MapGet("/api/v1.0/Outlets/{outletId}/Tickets", (Guid outletId, HttpRequest request, Store store) =>
            WildcatCoreServer.Paged(request, store.Tickets.Where(t => t.OutletId == outletId).Select(t => new
            {
                t.Id, t.TicketNumber, t.Checkout.OrderFormat, t.Checkout.ServiceTime, t.Checkout.Item.Summary, t.PreparationTime, t.Checkout.CustomerName,
                t.Status, t.AcceptedAt, t.CanceledAt, t.InProgressAt, t.DoneAt
            })));

        app.MapGet("/api/v1.0/Outlets/{outletId}/Tickets/{ticketId}", (Guid outletId, Guid ticketId, Store store) =>
        {
            var ticket = store.Tickets.FirstOrDefault(t => t.Id == ticketId && t.OutletId == outletId);
            return ticket == null ? Results.NotFound() : Results.Ok(new
            {
                ticket.Id, ticket.TicketNumber, ticket.Checkout.ReferenceNumber, ticket.Status, ticket.PreparationTime, ticket.AcceptedAt, ticket.InProgressAt, ticket.DoneAt,
                SubTickets = ticket.SubTickets.Select(s => new { s.Id, s.TicketDestinationId, s.IsCompleted }),
                Items = new[] { ticket.Checkout.Item }.Select(i => new
                {
                    i.Id, Product = ProductView(i), i.Quantity, UnitQuantity = 1, Unit = "pcs", UnitType = 0,
                    TicketDestinations = i.Product.TicketDestinationIds, Modifications = Array.Empty<object>()
                })
            }.With(SaleView(ticket.Checkout)));
        });

        app.MapPut("/api/v1.0/Outlets/{outletId}/Tickets/{ticketId}/Status", (Guid outletId, Guid ticketId, UpdateTicketStatus command, Store store) =>
        {
            var ticket = store.Tickets.FirstOrDefault(t => t.Id == ticketId && t.OutletId == outletId);
            if (ticket == null) return Results.NotFound();
            ticket.Status = command.TicketStatus;
            if (command.TicketStatus == InProgress) ticket.InProgressAt = DateTime.UtcNow;
            if (command.TicketStatus == Done) ticket.DoneAt = DateTime.UtcNow;
            if (command.TicketStatus == TicketCanceled) ticket.CanceledAt = DateTime.UtcNow;
            if (command.PreparationTime != null) ticket.PreparationTime = TimeSpan.Parse(command.PreparationTime);
            return WildcatCoreServer.Success();
        });

        app.MapPut("/api/v1.0/Outlets/{outletId}/Tickets/{ticketId}/SubTickets/{subTicketId}/Status",
            (Guid outletId, Guid ticketId, Guid subTicketId, UpdateSubTicketStatus command, Store store) =>
        {
            var subTicket = store.Tickets.FirstOrDefault(t => t.Id == ticketId && t.OutletId == outletId)?.SubTickets.FirstOrDefault(s => s.Id == subTicketId);
            if (subTicket == null) return Results.NotFound();
            subTicket.IsCompleted = command.IsCompleted;
            return WildcatCoreServer.Success();
        });

        app.MapGet("/api/v1.0/Outlets/{outletId}/Tickets/{ticketId}/SubTickets/{subTicketId}", (Guid outletId, Guid ticketId, Guid subTicketId, Store store) =>
        {
            var ticket = store.Tickets.FirstOrDefault(t => t.Id == ticketId && t.OutletId == outletId);
            var subTicket = ticket?.SubTickets.FirstOrDefault(s => s.Id == subTicketId);
            if (ticket == null || subTicket == null) return Results.NotFound();
            var destination = store.Seed.TicketDestinations.First(d => d.Id == subTicket.TicketDestinationId);
            return Results.Ok(new
            {
                subTicket.Id, ticket.TicketNumber, ticket.PreparationTime, ticket.AcceptedAt, ticket.Checkout.Source,
                TicketDestination = new { destination.Id, destination.Name, destination.PrinterType, destination.Printer },
                Items = new[] { ticket.Checkout.Item }.Where(i => i.Product.TicketDestinationIds.Contains(destination.Id)).Select(i => new
                {
                    i.Id, Product = ProductView(i), i.Quantity, UnitQuantity = 1, Unit = "pcs", UnitType = 0, Modifications = Array.Empty<object>()
                })
            }.With(SaleView(ticket.Checkout)));
        });
    }

    static object ProductView(SaleItem item) =>
        new { item.Product.Id, item.Product.Name, VariantName = item.Variant.Name, HasVariants = item.Product.Variants.Count > 1 };

    /// <summary>What a ticket and its sub-tickets tell of the sale they came from.</summary>
    static Dictionary<string, object?> SaleView(Checkout checkout) => new()
    {
        ["OrderFormat"] = checkout.OrderFormat, ["ServiceTime"] = checkout.ServiceTime, ["SalesLocation"] = checkout.SalesLocation,
        ["Delivery"] = checkout.Delivery, ["Instructions"] = checkout.Instructions,
        ["Customer"] = checkout.CustomerId == null ? null : new { checkout.CustomerId, Email = checkout.CustomerEmail, FullName = checkout.CustomerName }
    };
}

public record SaleItem(Guid Id, Product Product, Variant Variant, decimal Quantity)
{
    public decimal Total => (Variant.UnitPrice + Variant.AdditionalPrice) * Quantity;
    public decimal TotalExclTax => Product.ExclTax(Total);
    public string Summary => $"{Quantity:0.##} x {Product.Name}";
}

public class Checkout
{
    public Guid Id { get; init; }
    public Guid OutletId { get; init; }
    public long ReferenceNumber { get; init; }
    public DateTime Created { get; init; }
    public DateTime Modified { get; set; }
    public int Status { get; set; }
    public int OrderFormat { get; init; }
    public JsonElement? ServiceTime { get; init; }
    public JsonElement? Delivery { get; init; }
    /// <summary>The location in the read models' shape: the outlet's table or client that the checkout was made at.</summary>
    public object? SalesLocation { get; init; }
    public string? Instructions { get; init; }
    public string? Source { get; init; }
    public Guid? CustomerId { get; init; }
    public string? CustomerEmail { get; init; }
    public string? CustomerName { get; init; }
    public SaleItem Item { get; init; } = null!;
    public object? Payment { get; set; }
    public DateTime? AuthorizedAt { get; set; }
    public DateTime? CapturedAt { get; set; }
    public DateTime? CanceledAt { get; set; }
    public object? CancelInfo { get; set; }
    public Guid? OrderId { get; set; }
    public Ticket? Ticket { get; set; }
}

public class Ticket
{
    public Guid Id { get; init; }
    public Guid OutletId { get; init; }
    public long TicketNumber { get; init; }
    public Checkout Checkout { get; init; } = null!;
    public int Status { get; set; }
    public TimeSpan? PreparationTime { get; set; }
    public DateTime AcceptedAt { get; init; }
    public DateTime? InProgressAt { get; set; }
    public DateTime? DoneAt { get; set; }
    public DateTime? CanceledAt { get; set; }
    public List<SubTicket> SubTickets { get; init; } = new();
}

public class SubTicket
{
    public Guid Id { get; init; }
    public Guid TicketDestinationId { get; init; }
    public bool IsCompleted { get; set; }
}

public class Order
{
    public Guid Id { get; init; }
    public Guid OutletId { get; init; }
    public int OrderFormat { get; init; }
    public int Status { get; set; }
    public DateTime? RefundedAt { get; set; }
    public decimal Total { get; init; }
    public decimal TotalExclTax { get; init; }
    public string? Source { get; init; }
    public DateTime CreatedAt { get; init; }
    public long? TicketNumber { get; init; }
    public long? ReferenceNumber { get; init; }
    public List<OrderPayment> Payments { get; init; } = new();
}

public class OrderPayment
{
    public int Status { get; set; }
    public Guid OurReference { get; init; }
    public string? ExternalReference { get; init; }
}

public record CreateCheckout(int OrderFormat, JsonElement? ServiceTime, CheckoutItem? Item, Guid? CustomerId, JsonElement? Delivery, string? Instructions, SalesLocationInfo? SalesLocation);

public record SalesLocationInfo(Guid? ID, int Type);

public record CheckoutItem(Guid VariantId, int Quantity);

public record AcceptPayment(string? PreparationTime, bool IsDummy);

public record CancelPayment(string? CancelActor, string? CancelActorId, string? CancelReason, string? CancelReasonDesc);

public record UpdateTicketStatus(int TicketStatus, string? PreparationTime);

public record UpdateSubTicketStatus(bool IsCompleted);
