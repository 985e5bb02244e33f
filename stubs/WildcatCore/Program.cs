// Stand-in for the Wildcat Core API server, which can't be had here: a small ASP.NET Core minimal API
// that serves every route the SDK's connectors call. It keeps its data in memory, starting from seed.json,
// and computes every answer from that data and from what earlier calls changed.
using System.Text.Json;

namespace WildcatCore;

public static class WildcatCoreServer
{
    public static async Task Main(string[] args)
    {
        var url = args.SkipWhile(a => a != "--urls").Skip(1).FirstOrDefault() ?? "http://127.0.0.1:5080";
        var app = await StartAsync(url);
        Console.WriteLine($"Wildcat Core stand-in listening on {string.Join(", ", app.Urls)}");
        await app.WaitForShutdownAsync();
    }

    /// <summary>Builds the stand-in with a fresh store from seed.json and starts it on the given URL (port 0 takes a free one).</summary>
    public static async Task<WebApplication> StartAsync(string url)
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.UseUrls(url);
        builder.Services.AddSingleton(Store.Load(Path.Combine(AppContext.BaseDirectory, "seed.json")));
        builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);

        var app = builder.Build();
        var gate = new SemaphoreSlim(1);
        app.Use(async (context, next) =>
        {
            var store = context.RequestServices.GetRequiredService<Store>();
            var authorization = context.Request.Headers.Authorization.ToString();
            var user = authorization.StartsWith("Bearer ")
                ? store.Seed.IdentityUsers.FirstOrDefault(u => u.Token == authorization["Bearer ".Length..])
                : null;
            if (user == null)
            {
                context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                return;
            }

            context.Items[nameof(IdentityUser)] = user;
            if (Guid.TryParse(context.GetRouteValue("outletId") as string, out var outletId) && store.Outlet(outletId) == null)
            {
                context.Response.StatusCode = StatusCodes.Status404NotFound;
                return;
            }

            await gate.WaitAsync();
            try { await next(); }
            finally { gate.Release(); }
        });

        app.MapTenantRoutes();
        app.MapOutletRoutes();
        app.MapSalesRoutes();
        app.MapCheckRoutes();

        await app.StartAsync();
        return app;
    }

    public static IResult Bad(string message) => Results.Text(message, "text/plain", statusCode: StatusCodes.Status400BadRequest);

    public static IResult Success() => Results.Ok(new { });

    /// <summary>A page of a list: Filter[Name]=value keeps items whose Name equals one of the values; then Offset and Limit.</summary>
    public static IResult Paged<T>(HttpRequest request, IEnumerable<T> items)
    {
        foreach (var (key, values) in request.Query.Where(q => q.Key.StartsWith("Filter[") && q.Key.EndsWith("]")))
        {
            var property = typeof(T).GetProperty(key[7..^1]);
            if (property == null) return Bad($"Unknown filter {key}.");
            items = items.Where(item => values.Any(value => Matches(property.GetValue(item), value!))).ToList();
        }

        var offset = long.TryParse(request.Query["Offset"], out var o) ? o : 0;
        var limit = long.TryParse(request.Query["Limit"], out var l) ? l : 100;
        var all = items.ToList();
        return Results.Ok(new { Items = all.Skip((int)offset).Take((int)limit), Meta = new { Count = all.Count, Offset = offset } });
    }

    static bool Matches(object? field, string value) =>
        string.Equals(field?.ToString(), value, StringComparison.OrdinalIgnoreCase)
        || (field is Enum && Convert.ToInt64(field).ToString() == value);

    /// <summary>The properties of an answer's view, with more added.</summary>
    public static Dictionary<string, object?> With(this object view, Dictionary<string, object?> more)
    {
        var all = view.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(view));
        foreach (var (key, value) in more) all[key] = value;
        return all;
    }

    public static IdentityUser User(this HttpContext context) => (IdentityUser)context.Items[nameof(IdentityUser)]!;

    public static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);
}
