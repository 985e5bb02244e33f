/*
 * Exercises how the SDK's base connector turns network failures into StandardErrorResponse values
 * instead of exceptions, by pointing a TicketConnector at local ports that misbehave on purpose.
 * The constructor starts a loopback listener that accepts connections but never writes a reply, so
 * any HTTP request sent to it hangs until the client gives up. One test ends that wait with the
 * connector's own timeout, one with the caller's cancellation token, and one uses a port with no
 * listener at all. Dispose stops the listener and closes every accepted socket.
 */
using System.Net;
using System.Net.Sockets;
using Serilog;
using Weltetor.Wildcat.Core.SDK.Authentication;
using Weltetor.Wildcat.Core.SDK.Constants;
using Weltetor.Wildcat.Core.SDK.V1;
using Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets;

namespace Weltetor.Wildcat.Core.SDK.Tests;

public class BaseConnectorTests : IDisposable
{
    /// <summary>
    /// Port 0 lets the OS choose a free loopback port; SilentPort reads back the port that was
    /// actually bound.
    /// </summary>
    readonly TcpListener _silentListener = new(IPAddress.Loopback, 0);
    /// <summary>
    /// Holds every accepted socket open until Dispose, so the server side never closes them and a
    /// request waits rather than failing at once.
    /// </summary>
    readonly List<TcpClient> _accepted = new();

    public BaseConnectorTests()
    {
        _silentListener.Start();
        // The accept loop runs unawaited for the whole life of the test class instance, and the
        // discard keeps the constructor synchronous.
        _ = AcceptAndNeverAnswer();
    }

    /// <summary>
    /// Accepts connections in a loop and ignores them. Stop in Dispose makes the pending accept
    /// throw ObjectDisposedException or SocketException, which ends the loop quietly.
    /// </summary>
    async Task AcceptAndNeverAnswer()
    {
        try
        {
            while (true) _accepted.Add(await _silentListener.AcceptTcpClientAsync());
        }
        catch (ObjectDisposedException) { }
        catch (SocketException) { }
    }

    /// <summary>
    /// Builds the connector with the same argument order ServerFixture.Connect uses, with no client
    /// id, so only the port differs between tests.
    /// </summary>
    static TicketConnector Connector(int port) =>
        new($"http://127.0.0.1:{port}", new Token("any"), "en", "Tests", null, "1.0", new LoggerConfiguration().CreateLogger());

    int SilentPort => ((IPEndPoint)_silentListener.LocalEndpoint).Port;

    [Fact]
    public async Task A_server_that_never_answers_times_out()
    {
        var connector = Connector(SilentPort);
        // 300 ms is the connector's own limit, so the error is expected to be ConnectionTimedOut
        // and not the abort code of the cancellation test.
        connector.SetTimeout(TimeSpan.FromMilliseconds(300));

        var response = await connector.GetTicketAsync(Guid.NewGuid(), Guid.NewGuid(), CancellationToken.None);

        Assert.Equal(ErrorCodes.ConnectionTimedOut, Assert.IsType<StandardErrorResponse>(response).ErrorCode);
    }

    [Fact]
    public async Task A_cancelled_call_is_aborted()
    {
        // The token cancels itself after 300 ms while the request hangs, and the expected code is
        // ConnectionAborted, which keeps caller cancellation apart from a timeout.
        using var cancellation = new CancellationTokenSource(TimeSpan.FromMilliseconds(300));

        var response = await Connector(SilentPort).GetTicketAsync(Guid.NewGuid(), Guid.NewGuid(), cancellation.Token);

        Assert.Equal(ErrorCodes.ConnectionAborted, Assert.IsType<StandardErrorResponse>(response).ErrorCode);
    }

    [Fact]
    public async Task A_port_where_nothing_listens_gives_the_connection_error()
    {
        // Binding and then stopping a listener yields a port that was free a moment ago and now
        // has nobody listening, so the connection is refused instead of hanging.
        var closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        var port = ((IPEndPoint)closed.LocalEndpoint).Port;
        closed.Stop();

        var response = await Connector(port).GetTicketAsync(Guid.NewGuid(), Guid.NewGuid(), CancellationToken.None);

        var error = Assert.IsType<StandardErrorResponse>(response);
        Assert.False(string.IsNullOrEmpty(error.Message));
        // A refused connection carries a message but error code 0, unlike the timeout and abort
        // cases.
        Assert.Equal(0, error.ErrorCode);
    }

    public void Dispose()
    {
        _silentListener.Stop();
        foreach (var client in _accepted) client.Dispose();
    }
}
