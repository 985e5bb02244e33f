/*
 * Starts the Wildcat Core server in-process for each test class that uses this fixture, and hands
 * tests SDK connectors pointed at it. xUnit calls InitializeAsync before the class's tests and
 * DisposeAsync after them, so BaseUrl and Connect are only usable in between. The constants give
 * the tokens for the three callers and the ids of records the tests expect in the server's store.
 */
using Microsoft.AspNetCore.Builder;
using Serilog;
using Weltetor.Wildcat.Core.SDK.Authentication;
using WildcatCore;

namespace Weltetor.Wildcat.Core.SDK.Tests;

/// <summary>Runs the Wildcat Core stand-in in-process on a free loopback port, with a fresh store for each test class.</summary>
public class ServerFixture : IAsyncLifetime
{
    /// <summary>
    /// Three callers: the admin sees both outlets, the staff token one outlet, and the former staff
    /// token none, as TenantTests checks.
    /// </summary>
    public const string AdminToken = "anna-admin-token";
    public const string StaffToken = "sam-staff-token";
    public const string FormerStaffToken = "dora-former-token";

    /// <summary>
    /// Fixed ids the tests look up in the store; they have to agree with what the server holds.
    /// </summary>
    public static readonly Guid TenantId = Guid.Parse("11111111-0000-0000-0000-000000000001");
    public static readonly Guid PierOutletId = Guid.Parse("22222222-0000-0000-0000-000000000001");
    public static readonly Guid StationOutletId = Guid.Parse("22222222-0000-0000-0000-000000000002");
    public static readonly Guid ServiceFeeId = Guid.Parse("33333333-0000-0000-0000-000000000001");
    public static readonly Guid BurgerId = Guid.Parse("55555555-0000-0000-0000-000000000001");
    public static readonly Guid BurgerDoubleVariantId = Guid.Parse("66666666-0000-0000-0000-000000000012");
    public static readonly Guid ColaVariantId = Guid.Parse("66666666-0000-0000-0000-000000000031");
    public static readonly Guid FormerStaffTenantUserId = Guid.Parse("aaaaaaaa-0000-0000-0000-000000000003");
    public static readonly Guid PierTableTwoId = Guid.Parse("ffffffff-0000-0000-0000-000000000002");
    public static readonly Guid PosClientId = Guid.Parse("bbbbbbbb-0000-0000-0000-000000000001");
    public static readonly Guid OrderManagerClientId = Guid.Parse("bbbbbbbb-0000-0000-0000-000000000002");
    public static readonly Guid KdsClientId = Guid.Parse("bbbbbbbb-0000-0000-0000-000000000003");

    /// <summary>
    /// Stays null until InitializeAsync runs.
    /// </summary>
    WebApplication _server = null!;

    /// <summary>
    /// Port 0 makes the server bind a free port; after start, the first address it reports carries
    /// the port actually bound.
    /// </summary>
    public string BaseUrl => _server.Urls.First();

    public async Task InitializeAsync() => _server = await WildcatCoreServer.StartAsync("http://127.0.0.1:0");

    /// <summary>
    /// Stopping the server between classes is what gives each test class a fresh store.
    /// </summary>
    public async Task DisposeAsync() => await _server.DisposeAsync();

    /// <summary>A connector of the SDK as a caller creates it: every connector takes the same constructor arguments.</summary>
    public T Connect<T>(string token = AdminToken, Guid? clientId = null) =>
        (T)Activator.CreateInstance(typeof(T), BaseUrl, new Token(token), "en", "Tests", clientId, "1.0", new LoggerConfiguration().CreateLogger())!;
}

/// <summary>
/// Returns the same access token for every request; a null token is accepted as a value.
/// </summary>
public class Token : ITokenAccessor
{
    public Token(string? accessToken) => AccessToken = accessToken;

    public string? AccessToken { get; }
}
