/*
 * Follows a take-away checkout through pricing, payment acceptance, the order and ticket that
 * acceptance creates, cancellation, refund and ticket status, using V0 and V1 connectors on the
 * same store. CreateCheckout posts a one-item checkout at the Pier outlet and returns its id;
 * Accept accepts its payment through V0 with a 15-minute preparation time and returns the new
 * order and ticket ids. Most tests start from these two helpers and read the results back through
 * another connector, so they check that the versions agree on one record.
 */
using Weltetor.Wildcat.Core.SDK.V1;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checkouts.Payments.Commands.Accept;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checkouts.Payments.Commands.Cancel;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Orders.Commands;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.Commands.Update.Status;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.Commands.Update.SubTicketStatus;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.Queries.Detail;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.SubTickets.Queries.Detail;
using Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts;
using Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.Detail;
using Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Orders.Queries.Details;
using static Weltetor.Wildcat.Core.SDK.Tests.ServerFixture;
using CheckoutModel = Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.List.CheckoutModel;
using SalesLocationInfoModel = Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.SalesLocationInfoModel;
using OrderModel = Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Orders.Queries.List.OrderModel;
using TicketModel = Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.Queries.List.TicketModel;
using V0Checkouts = Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checkouts;
using V0Orders = Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Orders;
using V1Orders = Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Orders;

namespace Weltetor.Wildcat.Core.SDK.Tests;

public class SalesTests : IClassFixture<ServerFixture>
{
    readonly ServerFixture _server;

    public SalesTests(ServerFixture server) => _server = server;

    /// <summary>
    /// The optional location attaches the checkout to a table; without it the checkout has no sales
    /// location.
    /// </summary>
    async Task<Guid> CreateCheckout(Guid variantId, int quantity, SalesLocationInfoModel? location = null)
    {
        var command = new CreateCheckoutCommand
        {
            OrderFormat = OrderFormats.TakeAway,
            ServiceTime = new ServiceTimeModel { Kind = ServiceTimeKinds.AsSoonAsPossible },
            Item = new CheckoutProductItemModel { VariantId = variantId, Quantity = quantity },
            Instructions = "No onions",
            SalesLocation = location
        };
        // The caller supplies only the variant and quantity; totals, tax and summary are computed
        // by the server.
        var response = await _server.Connect<CheckoutConnector>().CreateCheckoutAsync(PierOutletId, command, CancellationToken.None);
        return Assert.IsType<CreatedResponse>(response).Id;
    }

    /// <summary>
    /// The preparation time passed here is what the ticket later reports, 15 minutes.
    /// </summary>
    async Task<PaymentAcceptCheckoutCommandResponse> Accept(Guid checkoutId) =>
        Assert.IsType<PaymentAcceptCheckoutCommandResponse>(await _server.Connect<V0Checkouts.CheckoutConnector>()
            .AcceptCheckoutPaymentAsync(PierOutletId, checkoutId, new PaymentAcceptCheckoutCommand(TimeSpan.FromMinutes(15)), CancellationToken.None));

    [Fact]
    public async Task A_checkout_is_priced_from_the_variant_and_listed()
    {
        var connector = _server.Connect<CheckoutConnector>();
        var id = await CreateCheckout(BurgerDoubleVariantId, 2);

        var checkout = Assert.IsType<DetailCheckoutQueryResponse>(await connector.GetCheckoutAsync(PierOutletId, id, CancellationToken.None));
        // Two Burger Double variants total 33.00 EUR with 3.54 of tax, and the summary reads "2 x
        // Burger" from the product name, not the variant name.
        Assert.Equal((33.00m, 3.54m, "EUR"), (checkout.TotalAmount.Amount, checkout.TaxAmount.Amount, checkout.TotalAmount.Currency));
        Assert.Equal(("2 x Burger", CheckoutStatuses.Ready, "No onions"), (checkout.Summary, checkout.Status, checkout.Instructions));
        Assert.Equal("Double", Assert.Single(checkout.Items).Product.VariantName);

        var list = Assert.IsType<PagedResponse<CheckoutModel>>(await connector.GetCheckoutsListAsync(PierOutletId, new PagedQuery(), CancellationToken.None));
        Assert.Equal(checkout.ReferenceNumber, Assert.Single(list.Items, c => c.Id == id).ReferenceNumber);
    }

    [Fact]
    public async Task A_checkout_of_another_tenants_variant_or_at_another_outlets_table_is_refused()
    {
        var command = new CreateCheckoutCommand { Item = new CheckoutProductItemModel { VariantId = Guid.NewGuid(), Quantity = 1 } };
        var connector = _server.Connect<CheckoutConnector>();

        // A random variant id is refused with a BadRequest message. The second call uses a known
        // variant but a Pier table at the Station outlet and is refused with a message about the
        // table.
        Assert.Contains("BadRequest", Assert.IsType<StandardErrorResponse>(await connector.CreateCheckoutAsync(PierOutletId, command, CancellationToken.None)).Message);
        command.Item.VariantId = ColaVariantId;
        command.SalesLocation = new SalesLocationInfoModel { ID = PierTableTwoId, Type = SalesLocationTypes.Table };
        Assert.Contains("table", Assert.IsType<StandardErrorResponse>(await connector.CreateCheckoutAsync(StationOutletId, command, CancellationToken.None)).Message);
    }

    [Fact]
    public async Task An_accepted_payment_makes_the_order_and_the_ticket()
    {
        // Checkout at Pier table two so the location can be checked on both the checkout and the
        // ticket.
        var checkoutId = await CreateCheckout(BurgerDoubleVariantId, 2, new SalesLocationInfoModel { ID = PierTableTwoId, Type = SalesLocationTypes.Table });

        var accepted = await Accept(checkoutId);

        var checkout = Assert.IsType<DetailCheckoutQueryResponse>(await _server.Connect<CheckoutConnector>().GetCheckoutAsync(PierOutletId, checkoutId, CancellationToken.None));
        // Acceptance moves the checkout to Received and links it to the same order id that Accept
        // returned.
        Assert.Equal((CheckoutStatuses.Received, accepted.OrderId), (checkout.Status, checkout.OrderId));
        var payment = Assert.Single(checkout.Payments);
        // The single payment is captured for the full 33.00 and has a method.
        Assert.Equal((33.00m, PaymentStatus.Captured), (payment.Amount.Amount, payment.Status));
        Assert.NotNull(payment.Method);
        Assert.Equal(accepted.TicketId, Assert.Single(checkout.Tickets).Id);
        Assert.Equal(2, checkout.SalesLocation.Table.Number);

        // The V1 order carries the same total and ticket number as the checkout, starts not
        // refunded, and has one completed payment.
        var order = Assert.IsType<DetailOrderResponse>(await _server.Connect<V1Orders.OrderConnector>().GetOrder(accepted.OrderId, PierOutletId, CancellationToken.None));
        Assert.Equal((33.00m, OrderRefundStatuses.NotRefunded, checkout.TicketNumber), (order.TotalAmount.Amount, order.Status, order.TicketNumber));
        Assert.Equal(OrderPaymentStatuses.Completed, Assert.Single(order.Payments).Status);

        var ticket = Assert.IsType<DetailTicketQueryResponse>(await _server.Connect<TicketConnector>().GetTicketAsync(PierOutletId, accepted.TicketId, CancellationToken.None));
        // The ticket starts Accepted with the preparation time passed to Accept, keeps the table,
        // and has one sub ticket.
        Assert.Equal((TicketStatuses.Accepted, TimeSpan.FromMinutes(15)), (ticket.Status, ticket.PreparationTime));
        Assert.Equal(2, Assert.Single(ticket.Items).Quantity);
        Assert.Equal((PierTableTwoId, 2), (ticket.SalesLocation.Table.Id, ticket.SalesLocation.Table.Number));
        Assert.Single(ticket.SubTickets);
    }

    [Fact]
    public async Task A_checkout_is_canceled_until_its_payment_is_accepted()
    {
        var v0 = _server.Connect<V0Checkouts.CheckoutConnector>();
        // The V0 command takes the canceller type and id, a reason, and a further note; only the
        // reason is checked on read.
        var cancel = new PaymentCancelCheckoutCommand("Customer", "c-1", "Changed mind", "Left the queue");
        var open = await CreateCheckout(ColaVariantId, 1);
        var received = await CreateCheckout(ColaVariantId, 1);
        // Only this second checkout is accepted, so the two calls below differ only in checkout
        // status.
        await Accept(received);

        // An open checkout can be canceled, a received one cannot. A canceled checkout keeps its
        // reason and refuses a later acceptance.
        Assert.IsType<SuccessResponse>(await v0.CancelCheckoutPaymentAsync(PierOutletId, open, cancel, CancellationToken.None));
        Assert.IsType<StandardErrorResponse>(await v0.CancelCheckoutPaymentAsync(PierOutletId, received, cancel, CancellationToken.None));

        var canceled = Assert.IsType<DetailCheckoutQueryResponse>(await _server.Connect<CheckoutConnector>().GetCheckoutAsync(PierOutletId, open, CancellationToken.None));
        Assert.Equal((CheckoutStatuses.Canceled, "Changed mind"), (canceled.Status, canceled.CancelInfo.Reason));
        Assert.IsType<StandardErrorResponse>(await v0.AcceptCheckoutPaymentAsync(PierOutletId, open, new PaymentAcceptCheckoutCommand(TimeSpan.Zero), CancellationToken.None));
    }

    [Fact]
    public async Task An_orders_payment_is_refunded_once()
    {
        // Three colas give one order with one payment, first seen as not refunded in the V1 list.
        var accepted = await Accept(await CreateCheckout(ColaVariantId, 3));
        var orders = _server.Connect<V1Orders.OrderConnector>();
        var list = Assert.IsType<PagedResponse<OrderModel>>(await orders.GetOrdersListAsync(PierOutletId, new PagedQuery(), CancellationToken.None));
        Assert.Equal(OrderRefundStatuses.NotRefunded, Assert.Single(list.Items, o => o.Id == accepted.OrderId).Status);
        // The payment's own reference from the V1 detail is what the V0 refund call takes to name
        // the payment.
        var ourReference = Assert.Single(Assert.IsType<DetailOrderResponse>(await orders.GetOrder(accepted.OrderId, PierOutletId, CancellationToken.None)).Payments).OurReference;
        var refunds = _server.Connect<V0Orders.OrderConnector>();

        // The first refund succeeds and a second one of the same payment is refused; the order
        // then reads Refunded with a refund time.
        Assert.IsType<SuccessResponse>(await refunds.RefundPaymentAsync(PierOutletId, accepted.OrderId, ourReference, new RefundOrderCommand(), CancellationToken.None));
        Assert.IsType<StandardErrorResponse>(await refunds.RefundPaymentAsync(PierOutletId, accepted.OrderId, ourReference, new RefundOrderCommand(), CancellationToken.None));

        var order = Assert.IsType<DetailOrderResponse>(await orders.GetOrder(accepted.OrderId, PierOutletId, CancellationToken.None));
        Assert.Equal(OrderRefundStatuses.Refunded, order.Status);
        Assert.NotNull(order.RefundedAt);
    }

    [Fact]
    public async Task A_ticket_is_worked_through_its_status_and_its_sub_ticket()
    {
        var accepted = await Accept(await CreateCheckout(BurgerDoubleVariantId, 1));
        var tickets = _server.Connect<TicketConnector>();

        // The new status comes with a new preparation time; the list entry shows both, along with
        // the time it went in progress.
        Assert.IsType<SuccessResponse>(await tickets.UpdateStatusAsync(PierOutletId, accepted.TicketId,
            new UpdateTicketStatusCommand(TicketStatuses.InProgress, TimeSpan.FromMinutes(25)), CancellationToken.None));
        var listed = Assert.Single(Assert.IsType<PagedResponse<TicketModel>>(
            await tickets.GetTicketListAsync(PierOutletId, new PagedQuery(), CancellationToken.None)).Items, t => t.Id == accepted.TicketId);
        Assert.Equal((TicketStatuses.InProgress, TimeSpan.FromMinutes(25), "1 x Burger"), (listed.Status, listed.PreparationTime, listed.Summary));
        Assert.NotNull(listed.InProgressAt);

        var subTicketId = Assert.Single(Assert.IsType<DetailTicketQueryResponse>(
            await tickets.GetTicketAsync(PierOutletId, accepted.TicketId, CancellationToken.None)).SubTickets).Id;
        // Completing the one sub ticket shows in the ticket detail as IsCompleted.
        Assert.IsType<SuccessResponse>(await tickets.SubTicketUpdateStatus(PierOutletId, accepted.TicketId, subTicketId, new UpdateSubTicketStatusCommand(true), CancellationToken.None));
        Assert.True(Assert.IsType<DetailTicketQueryResponse>(await tickets.GetTicketAsync(PierOutletId, accepted.TicketId, CancellationToken.None)).SubTickets.Single().IsCompleted);

        // The sub ticket detail names its destination and that destination's printer, and lists
        // the Burger as its only item.
        var subTicket = Assert.IsType<DetailSubTicketQueryResponse>(await tickets.GetSubticketAsync(PierOutletId, accepted.TicketId, subTicketId, CancellationToken.None));
        Assert.Equal(("Kitchen", "Kitchen printer"), (subTicket.TicketDestination.Name, subTicket.TicketDestination.Printer.Name));
        Assert.Equal("Burger", Assert.Single(subTicket.Items).Product.Name);
    }
}
