// Stand-in routes of the Wildcat Core API: outlets, their order format settings and their clients.
using System.Text.Json;

namespace WildcatCore;

public static class OutletRoutes
{
    public static void MapOutletRoutes(this WebApplication app)
    {
        app.MapGet("/api/v1.0/Outlets/{outletId}", (Guid outletId, Store store) =>
            Results.Ok(View(store, store.Outlet(outletId)!, v1: false)));

        app.MapGet("/api/v1.1/Outlets/{outletId}", (Guid outletId, Store store) =>
            Results.Ok(View(store, store.Outlet(outletId)!, v1: true)));

        app.MapPut("/api/v1.0/Outlets/{outletId}", (Guid outletId, UpdateOutlet command, Store store) =>
        {
            var outlet = store.Outlet(outletId)!;
            if (command.TenantId != outlet.TenantId) return WildcatCoreServer.Bad("The outlet belongs to another tenant.");
            var unknownFee = (command.Fees ?? new()).SelectMany(f => f.FeeIds).FirstOrDefault(id => store.Seed.Fees.All(f => f.Id != id));
            if (unknownFee != Guid.Empty) return WildcatCoreServer.Bad($"Unknown fee {unknownFee}.");

            outlet.AutoAcceptOrderMode = command.AutoAcceptOrders;
            outlet.OpeningHours = (command.OpeningHours ?? new()).Select(h => new OpeningHours
            {
                Type = h.Type, State = h.State, OrderFormat = h.OrderFormat, DayOfWeek = h.DayOfWeek, PeriodFrom = h.PeriodFrom, PeriodTo = h.PeriodTo,
                From = h.From?.TimeOfDay ?? TimeSpan.Zero, Duration = h.Duration ?? TimeSpan.Zero, Reason = h.Reason, IsDefault = h.IsDefault, Position = h.Position
            }).ToList();
            outlet.DeliveryArea = command.DeliveryArea;
            outlet.SupportedOrderFormats = command.SupportedOrderFormats;
            outlet.Fees = command.Fees ?? new();
            outlet.AutoOrderVoucherBasisTime = command.AutoOrderVoucherBasisTime;
            outlet.GenerateAutoOrderVoucherBasis = command.GenerateAutoOrderVoucherBasis;
            foreach (var setting in command.OrderFormatSettings ?? new())
            {
                Setting(outlet, setting.OrderFormat, setting.PreparationTime, setting.AutoReady);
            }

            return WildcatCoreServer.Success();
        });

        app.MapPut("/api/v1.0/Outlets/{outletId}/OrderFormatSettings", (Guid outletId, UpdateOrderFormatSetting command, Store store) =>
        {
            var outlet = store.Outlet(outletId)!;
            if ((outlet.SupportedOrderFormats & command.OrderFormat) == 0) return WildcatCoreServer.Bad("The outlet doesn't support that order format.");
            Setting(outlet, command.OrderFormat, TimeSpan.Parse(command.PreparationTime), command.AutoReady);
            return WildcatCoreServer.Success();
        });

        app.MapPut("/api/v1.1/Outlets/{outletId}/OrderFormatSettings", (Guid outletId, UpdateOrderFormatSetting command, Store store) =>
        {
            var outlet = store.Outlet(outletId)!;
            if ((outlet.SupportedOrderFormats & command.OrderFormat) == 0) return WildcatCoreServer.Bad("The outlet doesn't support that order format.");
            var setting = Setting(outlet, command.OrderFormat, TimeSpan.Parse(command.PreparationTime), null);
            setting.Options = command.Options;
            setting.MinimumOrder = command.MinimumOrder?.Amount ?? 0;
            return WildcatCoreServer.Success();
        });

        app.MapPut("/api/v1.0/Outlets/{outletId}/Clients/{clientId}/Setup", (Guid outletId, Guid clientId, SetupClient command, Store store) =>
        {
            var client = store.Seed.Clients.FirstOrDefault(c => c.Id == clientId && c.OutletId == outletId);
            if (client == null) return Results.NotFound();
            if (store.Seed.Clients.Any(c => c != client && c.HardwareKey == command.HardwareKey))
                return WildcatCoreServer.Bad("Another client holds that hardware key.");
            client.HardwareKey = command.HardwareKey;
            client.NotificationToken = command.NotificationToken;
            client.LastOnline = DateTime.UtcNow;
            return Results.Ok(new { ClientId = client.Id, client.HardwareKey });
        });

        app.MapPut("/api/v1.0/Outlets/Clients/Validate", (ValidateClient command, Store store) =>
        {
            var client = store.Seed.Clients.FirstOrDefault(c => c.HardwareKey != null && c.HardwareKey == command.HardwareKey);
            if (client == null) return Results.NotFound();
            var outlet = store.Outlet(client.OutletId)!;
            var tenant = store.Tenant(outlet);
            return Results.Ok(new { Tenant = new { tenant.Id, tenant.Name }, Outlet = new { outlet.Id, outlet.Name }, Client = new { client.Id, client.Name } });
        });

        app.MapPut("/api/v1.0/Outlets/Clients/{clientId}/Unlink", (Guid clientId, Store store) =>
        {
            var client = store.Seed.Clients.FirstOrDefault(c => c.Id == clientId);
            if (client == null) return Results.NotFound();
            client.HardwareKey = null;
            return WildcatCoreServer.Success();
        });

        app.MapGet("/api/v1.0/Outlets/{outletId}/Clients", (Guid outletId, HttpRequest request, Store store) =>
            WildcatCoreServer.Paged(request, store.Seed.Clients.Where(c => c.OutletId == outletId).Select(c => new { c.Id, c.Name, c.LastOnline, c.ClientType })));

        app.MapGet("/api/v1.0/Outlets/{outletId}/OrderManagerClients/{clientId}", (Guid outletId, Guid clientId, Store store) =>
        {
            var client = store.Seed.Clients.FirstOrDefault(c => c.Id == clientId && c.OutletId == outletId && c.ClientType == ClientTypes.OrderManager);
            return client == null
                ? Results.NotFound()
                : Results.Ok(new { client.Id, client.Name, client.ClientType, IsInUse = client.HardwareKey != null, client.LastOnline, client.Printer });
        });
    }

    static OrderFormatSetting Setting(Outlet outlet, int orderFormat, TimeSpan preparationTime, bool? autoReady)
    {
        var setting = outlet.OrderFormatSettings.FirstOrDefault(s => s.OrderFormat == orderFormat);
        if (setting == null) outlet.OrderFormatSettings.Add(setting = new OrderFormatSetting { OrderFormat = orderFormat });
        setting.PreparationTime = preparationTime;
        if (autoReady == true) setting.Options |= OrderFormatSetting.AutoReady;
        if (autoReady == false) setting.Options &= ~OrderFormatSetting.AutoReady;
        return setting;
    }

    static Dictionary<string, object?> View(Store store, Outlet outlet, bool v1)
    {
        var view = new Dictionary<string, object?>
        {
            ["Id"] = outlet.Id, ["TenantId"] = outlet.TenantId, ["Name"] = outlet.Name, ["LegalName"] = outlet.LegalName,
            ["BusinessNumber"] = outlet.BusinessNumber, ["Street"] = outlet.Street, ["Zip"] = outlet.Zip, ["City"] = outlet.City,
            ["Telephone"] = outlet.Telephone, ["Latitude"] = outlet.Latitude, ["Longitude"] = outlet.Longitude,
            ["TimeZoneOffset"] = outlet.TimeZoneOffset, ["AutoAcceptOrderMode"] = outlet.AutoAcceptOrderMode,
            ["OutletAdmins"] = store.Seed.TenantUsers.Where(u => u.TenantId == outlet.TenantId && u.Deleted == null && (u.IsTenantAdmin || u.OutletIds.Contains(outlet.Id)))
                .Select(u => new { TenantUserId = u.Id, u.FirstName, u.LastName, u.Email }),
            ["OpeningHours"] = outlet.OpeningHours.Select(h => new
            {
                h.Type, h.State, h.OrderFormat, h.DayOfWeek, PeriodFrom = h.PeriodFrom ?? default, PeriodTo = h.PeriodTo ?? default,
                h.From, h.Duration, h.Reason, h.IsDefault, h.Position
            }),
            ["DeliveryArea"] = outlet.DeliveryArea,
            ["SupportedOrderFormats"] = outlet.SupportedOrderFormats,
            ["Fees"] = outlet.Fees.Select(f => new
            {
                f.OrderFormat, Fees = f.FeeIds.Select(id => store.Seed.Fees.First(x => x.Id == id)).Select(x => new { x.Id, x.Name })
            }),
            ["AutoOrderVoucherBasisTime"] = new { outlet.AutoOrderVoucherBasisTime.Hours, outlet.AutoOrderVoucherBasisTime.Minutes },
            ["GenerateAutoOrderVoucherBasis"] = outlet.GenerateAutoOrderVoucherBasis,
            ["OrderFormatSettings"] = v1
                ? outlet.OrderFormatSettings.Select(s => (object)new { s.OrderFormat, s.PreparationTime, s.Options, MinimumOrder = store.Money(outlet, s.MinimumOrder) })
                : outlet.OrderFormatSettings.Select(s => (object)new { s.OrderFormat, s.PreparationTime, AutoReady = (s.Options & OrderFormatSetting.AutoReady) != 0 })
        };
        if (v1)
        {
            view["TimeZoneId"] = outlet.TimeZoneId;
            view["Options"] = outlet.Options;
            view["VoucherTracking"] = outlet.VoucherTracking;
        }

        return view;
    }
}

public record UpdateOutlet(
    Guid TenantId, int AutoAcceptOrders, List<UpdateOpeningHours> OpeningHours, JsonElement? DeliveryArea, int SupportedOrderFormats,
    List<OutletFees> Fees, TimeSpan AutoOrderVoucherBasisTime, bool GenerateAutoOrderVoucherBasis, List<UpdateOutletOrderFormatSetting> OrderFormatSettings);

public record UpdateOpeningHours(
    int Type, int State, int OrderFormat, int DayOfWeek, DateTime? PeriodFrom, DateTime? PeriodTo, DateTime? From, TimeSpan? Duration,
    string? Reason, bool IsDefault, int Position);

public record UpdateOutletOrderFormatSetting(int OrderFormat, TimeSpan PreparationTime, bool AutoReady);

public record UpdateOrderFormatSetting(int OrderFormat, string PreparationTime, bool? AutoReady, int Options, Money? MinimumOrder);

public record Money(decimal Amount, string? Currency);

public record SetupClient(string? NotificationToken, string HardwareKey);

public record ValidateClient(string HardwareKey);
