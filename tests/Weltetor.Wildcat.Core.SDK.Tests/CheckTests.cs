/*
 * Drives the check endpoints of CheckConnector, plus PrintQueueConnector, against the in-process
 * server from ServerFixture. The CreateCheck helper opens a table check at the Pier outlet and
 * adds items priced by the caller, and Pay posts a cash payment of a chosen type. The tests then
 * follow a check through a split, a merge, payment by items, by amount and in full, and deletion,
 * checking the totals the server computes. Because xUnit shares one fixture across this class,
 * each test makes its own checks with fresh ids and does not depend on the others.
 */
using Weltetor.Wildcat.Core.SDK.V1;
using Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.PrintQueues;
using Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.PrintQueues.Commands.Create;
using Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.PrintQueues.Queries.List;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.CheckItems;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.CheckItems.Commands.Add;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Commands.Create;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Commands.Delete;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Commands.Merge;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Commands.Update.Split;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Payments.Commands.Create;
using Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Orders;
using Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Orders.Queries.Details;
using static Weltetor.Wildcat.Core.SDK.Tests.ServerFixture;

namespace Weltetor.Wildcat.Core.SDK.Tests;

public class CheckTests : IClassFixture<ServerFixture>
{
    readonly ServerFixture _server;
    readonly CheckConnector _checks;

    public CheckTests(ServerFixture server)
    {
        _server = server;
        // Connects with the admin token and no client id; the print test makes its own connectors
        // with client ids.
        _checks = server.Connect<CheckConnector>();
    }

    /// <summary>A table's check at the Pier outlet with the given items, each (quantity, unit price).</summary>
    async Task<(Guid CheckId, List<Guid> ItemIds)> CreateCheck(params (decimal Quantity, decimal UnitPrice)[] items)
    {
        // The table id is a new Guid and the check id is null, so the server assigns the id; the
        // test of caller-given ids uses the opposite.
        var created = await _checks.CreateCheckAsync(PierOutletId, new CreateCheckCommand(OrderFormats.EatIn, SalesLocationTypes.Table, Guid.NewGuid(), null), CancellationToken.None);
        var checkId = Assert.IsType<CreatedResponse>(created).Id;
        // Every item uses the same variant and only its quantity and unit price change, so the
        // totals asserted later come straight from these pairs, for example (2, 12.50m) and (1,
        // 3.00m) give 28.00.
        var command = new AddCheckItemCommand(items.Select(i => new CheckItemModel(BurgerDoubleVariantId, Guid.NewGuid(), i.Quantity, "", new CheckItemPriceModel(i.UnitPrice, 0), new())).ToList());
        // The ids come back in the order the items were passed, which is what lets the payment
        // test pay itemIds[1], the 3.00 item.
        var added = Assert.IsType<MultiCreatedResponse>(await _checks.AddCheckItemAsync(PierOutletId, checkId, command, CancellationToken.None));
        return (checkId, added.Ids);
    }

    /// <summary>
    /// itemIds only matters for PaymentTypes.CertainItems and amount only for CertainAmount; a
    /// missing list is sent as an empty one.
    /// </summary>
    Task<BaseResponse> Pay(Guid checkId, PaymentTypes type, decimal? amount = null, List<Guid>? itemIds = null) =>
        _checks.CreateCheckPaymentAsync(PierOutletId, checkId, new CreateCheckPaymentCommand(null, PosClientId, null, PaymentMethodType.Cash, type, amount, itemIds ?? new()), CancellationToken.None);

    [Fact]
    public async Task A_check_keeps_the_id_it_is_given_once()
    {
        var checkId = Guid.NewGuid();
        var command = new CreateCheckCommand(OrderFormats.EatIn, SalesLocationTypes.Pos, PosClientId, checkId);

        Assert.Equal(checkId, Assert.IsType<CreatedResponse>(await _checks.CreateCheckAsync(PierOutletId, command, CancellationToken.None)).Id);
        // Sending the same command again reuses the same check id, and that second create is
        // expected to be refused.
        Assert.IsType<StandardErrorResponse>(await _checks.CreateCheckAsync(PierOutletId, command, CancellationToken.None));
    }

    [Fact]
    public async Task A_split_shares_each_items_quantity_and_a_merge_moves_the_items()
    {
        var (checkId, _) = await CreateCheck((2, 12.50m), (1, 3.00m));
        var (otherId, _) = await CreateCheck((1, 5.00m));

        // Splitting into a single part is expected to be refused, so a split needs at least two
        // parts.
        Assert.IsType<StandardErrorResponse>(await _checks.SplitCheckAsync(PierOutletId, checkId, new SplitCheckCommand(1, ""), CancellationToken.None));
        // The original check stays as the first part. The 28.00 check split in two leaves each
        // part with half of each item's quantity, so paying the second part in full costs 14.00.
        var parts = Assert.IsType<MultiCreatedResponse>(await _checks.SplitCheckAsync(PierOutletId, checkId, new SplitCheckCommand(2, ""), CancellationToken.None)).Ids;
        Assert.Equal(checkId, parts[0]);
        Assert.Equal(14.00m, Assert.IsType<CreateCheckPaymentCommandResponse>(await Pay(parts[1], PaymentTypes.Full)).Amount.Amount);

        // Moves the 5.00 check's items into the first part, which still holds 14.00: 14.00 + 5.00
        // = 19.00 for the full payment below. Merging a check into itself is refused, and the
        // source check no longer exists afterwards.
        Assert.IsType<SuccessResponse>(await _checks.MergeChecksAsync(PierOutletId, otherId, new MergeCheckCommand(checkId, ""), CancellationToken.None));
        Assert.IsType<StandardErrorResponse>(await _checks.MergeChecksAsync(PierOutletId, checkId, new MergeCheckCommand(checkId, ""), CancellationToken.None));
        Assert.Equal(19.00m, Assert.IsType<CreateCheckPaymentCommandResponse>(await Pay(checkId, PaymentTypes.Full)).Amount.Amount);
        Assert.IsType<NotFoundResponse>(await Pay(otherId, PaymentTypes.Full));
    }

    [Fact]
    public async Task A_check_is_paid_by_items_and_amounts_and_its_last_payment_makes_the_order()
    {
        var (checkId, itemIds) = await CreateCheck((2, 12.50m), (1, 3.00m));

        // Pays only the 3.00 item. The customer receipt is expected to carry a text line naming
        // the cash method.
        var byItem = Assert.IsType<CreateCheckPaymentCommandResponse>(await Pay(checkId, PaymentTypes.CertainItems, itemIds: new() { itemIds[1] }));
        Assert.Equal(3.00m, byItem.Amount.Amount);
        Assert.Contains(byItem.Receipts, r => r.ReceiverType == ReceiptReceiverTypes.Customer && r.ReceiptTexts.Any(t => t.Value == "Cash"));
        // Paying the same item twice is refused. 100 exceeds the 25.00 still open and a negative
        // amount is refused with a message about it. Paying 10 leaves 15.00 and creates no order
        // yet.
        Assert.IsType<StandardErrorResponse>(await Pay(checkId, PaymentTypes.CertainItems, itemIds: new() { itemIds[1] }));
        Assert.IsType<StandardErrorResponse>(await Pay(checkId, PaymentTypes.CertainAmount, 100));
        Assert.Contains("negative", Assert.IsType<StandardErrorResponse>(await Pay(checkId, PaymentTypes.CertainAmount, -5)).Message);
        Assert.Null(Assert.IsType<CreateCheckPaymentCommandResponse>(await Pay(checkId, PaymentTypes.CertainAmount, 10)).OrderId);

        // The full payment settles the remaining 15.00 and, as the last payment, returns the order
        // id. The order totals 28.00 with 3 payments: 3.00, 10.00 and 15.00.
        var last = Assert.IsType<CreateCheckPaymentCommandResponse>(await Pay(checkId, PaymentTypes.Full));
        Assert.Equal(15.00m, last.Amount.Amount);
        var order = Assert.IsType<DetailOrderResponse>(await _server.Connect<OrderConnector>().GetOrder(last.OrderId!.Value, PierOutletId, CancellationToken.None));
        Assert.Equal((28.00m, 3), (order.TotalAmount.Amount, order.Payments.Count));
    }

    [Fact]
    public async Task A_deleted_check_is_gone()
    {
        var (checkId, _) = await CreateCheck((1, 4.00m));

        // The reason and the second string go with the delete; a second delete of the same check
        // finds nothing, and neither does a payment to it.
        Assert.IsType<SuccessResponse>(await _checks.DeleteCheckAsync(PierOutletId, checkId, new DeleteCheckCommand("Opened by mistake", "1111"), CancellationToken.None));
        Assert.IsType<NotFoundResponse>(await _checks.DeleteCheckAsync(PierOutletId, checkId, new DeleteCheckCommand("Again", "1111"), CancellationToken.None));
        Assert.IsType<NotFoundResponse>(await Pay(checkId, PaymentTypes.Full));
    }

    [Fact]
    public async Task A_print_is_claimed_by_one_client_at_a_time()
    {
        // Two connectors with different client ids let the test see how the claim of one client
        // affects the other.
        var printer = _server.Connect<PrintQueueConnector>(clientId: OrderManagerClientId);
        var other = _server.Connect<PrintQueueConnector>(clientId: KdsClientId);
        var printId = Guid.NewGuid();
        // Lists the queue as the printer client and finds the entry by the print id given at
        // creation; the queue entry's own Id differs and is the one that claim and unclaim take.
        async Task<PrintQueueModel?> Queued() =>
            Assert.IsType<PagedResponse<PrintQueueModel>>(await printer.GetPrintQueueListAsync(PierOutletId, new PagedQuery(), CancellationToken.None))
                .Items.SingleOrDefault(p => p.PrintId == printId);

        Assert.IsType<SuccessResponse>(await printer.CreatePrint(PierOutletId, new CreatePrintQueueCommand(printId, null, PrintTypes.SubTicket), CancellationToken.None));
        var queued = await Queued();
        Assert.NotNull(queued);

        // After the claim the print leaves the printer's queue listing, another client trying to
        // claim it gets LockedResponse, and unclaiming puts it back.
        Assert.IsType<SuccessResponse>(await printer.ClaimPrint(PierOutletId, queued.Id, CancellationToken.None));
        Assert.Null(await Queued());
        Assert.IsType<LockedResponse>(await other.ClaimPrint(PierOutletId, queued.Id, CancellationToken.None));

        Assert.IsType<SuccessResponse>(await printer.UnclaimPrint(PierOutletId, queued.Id, CancellationToken.None));
        Assert.NotNull(await Queued());
    }
}
