/*
 * Checks outlet settings and outlet clients through the V0 and V1 outlet connectors against the
 * in-process server. One test writes a full V0 outlet update and reads it back, one checks the
 * reasons an update is refused, and one shows that order format settings written through either
 * API version are read back through the other. The remaining tests set up a client by hardware
 * key, validate and unlink it, page the client list, and fetch an order manager client. All tests
 * share the fixture's store, so the full update goes to the Station outlet while the rest use
 * Pier.
 */
using Weltetor.Wildcat.Core.SDK.V1;
using Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Clients;
using Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Clients.Commands.Setup;
using Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Clients.Commands.Validate;
using Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Clients.OrderManagers.Queries.Detail;
using Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Commands.Update;
using Weltetor.Wildcat.Core.SDK.V1.V1.Outlets;
using static Weltetor.Wildcat.Core.SDK.Tests.ServerFixture;
using OutletsV0 = Weltetor.Wildcat.Core.SDK.V1.V0.Outlets;
using OutletsV1 = Weltetor.Wildcat.Core.SDK.V1.V1.Outlets;

namespace Weltetor.Wildcat.Core.SDK.Tests;

public class OutletTests : IClassFixture<ServerFixture>
{
    readonly ServerFixture _server;

    /// <summary>
    /// One fixture instance, and so one server and store, serves every test in this class.
    /// </summary>
    public OutletTests(ServerFixture server) => _server = server;

    [Fact]
    public async Task An_outlet_update_is_read_back_with_its_fees_and_voucher_basis_time()
    {
        var connector = _server.Connect<OutletsV0.OutletConnector>();
        // Only the time of day of From is expected to survive: 09:00 is read back as a nine-hour
        // TimeSpan.
        var command = new UpdateOutletCommand
        {
            TenantId = TenantId,
            AutoAcceptOrders = OutletsV0.AutoAcceptOrderModes.AlwaysAcceptManually,
            OpeningHours = new() { new() { OrderFormat = OrderFormats.EatIn, DayOfWeek = OutletsV0.DayOfWeekTypes.Weekend, From = new DateTime(2026, 1, 1, 9, 0, 0), Duration = TimeSpan.FromHours(8) } },
            SupportedOrderFormats = OrderFormats.EatIn | OrderFormats.TakeAway,
            Fees = new() { new() { OrderFormat = OrderFormats.EatIn, FeeIds = new[] { ServiceFeeId } } },
            AutoOrderVoucherBasisTime = new TimeSpan(5, 45, 0),
            OrderFormatSettings = new() { new() { OrderFormat = OrderFormats.EatIn, PreparationTime = TimeSpan.FromMinutes(7), AutoReady = true } }
        };

        // Writes to the Station outlet so the Pier outlet's seeded settings, which other tests
        // read, stay as they were.
        Assert.IsType<SuccessResponse>(await connector.UpdateOutletAsync(StationOutletId, command, CancellationToken.None));

        var outlet = Assert.IsType<OutletsV0.Queries.Detail.OutletDetailResponse>(await connector.GetOutletAsync(StationOutletId, CancellationToken.None));
        Assert.Equal(OutletsV0.AutoAcceptOrderModes.AlwaysAcceptManually, outlet.AutoAcceptOrderMode);
        // The fee id sent in the update is resolved to its name on read; the outlet is expected to
        // hold exactly one fee group with one fee.
        Assert.Equal("Service fee", Assert.Single(Assert.Single(outlet.Fees).Fees).Name);
        Assert.Equal((5, 45), (outlet.AutoOrderVoucherBasisTime.Hours, outlet.AutoOrderVoucherBasisTime.Minutes));
        Assert.Equal(TimeSpan.FromHours(9), Assert.Single(outlet.OpeningHours).From);
        Assert.True(outlet.OrderFormatSettings.Single(s => s.OrderFormat == OrderFormats.EatIn).AutoReady);
    }

    [Fact]
    public async Task An_outlet_update_with_an_unknown_fee_or_another_tenant_is_refused()
    {
        var connector = _server.Connect<OutletsV0.OutletConnector>();
        // A random fee id does not exist, and a random tenant id does not own the outlet; each is
        // refused with a message naming the reason.
        var unknownFee = new UpdateOutletCommand { TenantId = TenantId, Fees = new() { new() { OrderFormat = OrderFormats.EatIn, FeeIds = new[] { Guid.NewGuid() } } } };
        var otherTenant = new UpdateOutletCommand { TenantId = Guid.NewGuid() };

        Assert.Contains("fee", Assert.IsType<StandardErrorResponse>(await connector.UpdateOutletAsync(PierOutletId, unknownFee, CancellationToken.None)).Message);
        Assert.Contains("tenant", Assert.IsType<StandardErrorResponse>(await connector.UpdateOutletAsync(PierOutletId, otherTenant, CancellationToken.None)).Message);
    }

    [Fact]
    public async Task Order_format_settings_set_through_V0_and_V1_are_one_stored_setting()
    {
        var v0 = _server.Connect<OutletsV0.OutletConnector>();
        var v1 = _server.Connect<OutletsV1.OutletConnector>();

#pragma warning disable CS0618 // the V0 call is obsolete, and still served
        await v0.UpdateOutletOrderFormatSettingsAsync(PierOutletId,
            new OutletsV0.OrderFormatSettings.Commands.Update.UpdateOrderFormatSettingCommand(OrderFormats.EatIn, TimeSpan.FromMinutes(20), true), CancellationToken.None);
        var outletV1 = Assert.IsType<OutletsV1.Queries.Detail.OutletDetailResponse>(await v1.GetOutletAsync(PierOutletId, CancellationToken.None));
        // The cost center and the four-hour voucher basis are values the Pier outlet starts with;
        // they are only visible through the V1 detail.
        Assert.Equal(("CC-100", 4), (outletV1.VoucherTracking.CostCenter, outletV1.AutoOrderVoucherBasisTime.Hours));
        var seenByV1 = outletV1.OrderFormatSettings.Single(s => s.OrderFormat == OrderFormats.EatIn);
        Assert.Equal(TimeSpan.FromMinutes(20), seenByV1.PreparationTime);
        // V0's AutoReady flag of true is read by V1 as the AutoReady option.
        Assert.Equal(OrderFormatOptions.AutoReady, seenByV1.Options);

        // V1 writes SendSMS without AutoReady, so V0 reads AutoReady as false along with the new
        // 12-minute preparation time, which shows both versions share one stored setting per order
        // format.
        await v1.UpdateOutletOrderFormatSettingsAsync(PierOutletId, new OutletsV1.OrderFormatSettings.Commands.Update.UpdateOrderFormatSettingCommand(
            OrderFormats.EatIn, TimeSpan.FromMinutes(12), OrderFormatOptions.SendSMS, new MoneyModel { Amount = 50, Currency = "EUR" }), CancellationToken.None);
        var seenByV0 = Assert.IsType<OutletsV0.Queries.Detail.OutletDetailResponse>(await v0.GetOutletAsync(PierOutletId, CancellationToken.None))
            .OrderFormatSettings.Single(s => s.OrderFormat == OrderFormats.EatIn);
        Assert.Equal((TimeSpan.FromMinutes(12), false), (seenByV0.PreparationTime, seenByV0.AutoReady));

        // Delivery settings are refused for the Pier outlet.
        var unsupported = await v0.UpdateOutletOrderFormatSettingsAsync(PierOutletId,
            new OutletsV0.OrderFormatSettings.Commands.Update.UpdateOrderFormatSettingCommand(OrderFormats.Delivery, TimeSpan.FromMinutes(30), false), CancellationToken.None);
#pragma warning restore CS0618
        Assert.IsType<StandardErrorResponse>(unsupported);
    }

    [Fact]
    public async Task A_client_is_set_up_validated_and_unlinked_by_its_hardware_key()
    {
        var connector = _server.Connect<OutletClientsConnector>();

        // The hardware key is bound to the first client; a second client claiming the same key is
        // refused.
        var setup = await connector.SetupClientAsync(PierOutletId, PosClientId, new SetupOutletClientCommand("push-1", "HW-POS-1"), CancellationToken.None);
        Assert.Equal(PosClientId, Assert.IsType<SetupOutletClientResponse>(setup).ClientId);
        var taken = await connector.SetupClientAsync(PierOutletId, KdsClientId, new SetupOutletClientCommand("push-2", "HW-POS-1"), CancellationToken.None);
        Assert.IsType<StandardErrorResponse>(taken);

        // Validation needs only the hardware key and returns the tenant, outlet and client it is
        // bound to.
        var validated = Assert.IsType<ValidateClientCommandResponse>(await connector.ValidateClientAsync(new ValidateClientCommand("HW-POS-1"), CancellationToken.None));
        Assert.Equal(("Harbour Foods", "Harbour Foods Pier", "Front counter"), (validated.Tenant.Name, validated.Outlet.Name, validated.Client.Name));

        // Unlinking releases the key, so the same validation then finds nothing.
        Assert.IsType<SuccessResponse>(await connector.UnlinkClientAsync(PosClientId, CancellationToken.None));
        Assert.IsType<NotFoundResponse>(await connector.ValidateClientAsync(new ValidateClientCommand("HW-POS-1"), CancellationToken.None));
    }

    [Fact]
    public async Task The_clients_list_applies_the_callers_filter_and_limit()
    {
        // Filter values are ORed within a key: both POS and KDS clients match, and the limit
        // returns only the first.
        var query = new PagedQuery { Limit = 1, Filter = new() { ["ClientType"] = new[] { "Pos", "Kds" } } };

        var response = await _server.Connect<OutletClientsConnector>().GetClientsAsync(PierOutletId, query, CancellationToken.None);

        var page = Assert.IsType<PagedResponse<OutletsV0.Clients.Queries.List.ClientModel>>(response);
        // Meta.Count is the number of matches before the limit, 2, while Items holds the single
        // page entry.
        Assert.Equal(2, page.Meta.Count);
        Assert.Equal(ClientTypes.Pos, Assert.Single(page.Items).ClientType);
    }

    [Fact]
    public async Task Only_an_order_manager_client_is_served_as_one()
    {
        var connector = _server.Connect<OutletClientsConnector>();

        // The order manager client comes back with its printer; asking for the POS client by the
        // same call gives NotFoundResponse.
        var orderManager = await connector.GetOrderManagerClientAsync(PierOutletId, OrderManagerClientId, CancellationToken.None);
        Assert.Equal("Receipt printer", Assert.IsType<DetailOutletOrderManagerQueryResponse>(orderManager).Printer!.Name);
        Assert.IsType<NotFoundResponse>(await connector.GetOrderManagerClientAsync(PierOutletId, PosClientId, CancellationToken.None));
    }
}
