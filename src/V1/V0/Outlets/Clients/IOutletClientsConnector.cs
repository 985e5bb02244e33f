/*
 * Declares asynchronous operations on an outlet's clients: setting one up, unlinking it,
 * validating, listing them a page at a time and fetching an order-manager client. Every call
 * returns Task<BaseResponse> and takes a CancellationToken as its last parameter.
 */
using Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Clients.Commands.Setup;
using Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Clients.Commands.Validate;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Clients;

public interface IOutletClientsConnector
{
    Task<BaseResponse> SetupClientAsync(
        Guid                      outletId,
        Guid                      clientId,
        SetupOutletClientCommand  command,
        CancellationToken         cancellationToken);

    /// <summary>
    /// Takes only a client id, unlike setup, which also needs the outlet id.
    /// </summary>
    Task<BaseResponse> UnlinkClientAsync(
        Guid              clientId,
        CancellationToken cancellationToken);
    
    /// <summary>
    /// Takes neither an outlet id nor a client id, only the command.
    /// </summary>
    Task<BaseResponse> ValidateClientAsync(
        ValidateClientCommand command,
        CancellationToken     cancellationToken);
    
    /// <summary>
    /// Clients come back a page at a time, as set by the PagedQuery.
    /// </summary>
    Task<BaseResponse> GetClientsAsync(
        Guid              outletId,
        PagedQuery        query,
        CancellationToken cancellationToken);
    
    Task<BaseResponse> GetOrderManagerClientAsync(
        Guid              outletId,
        Guid              clientId,
        CancellationToken cancellationToken);
}
