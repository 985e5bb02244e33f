/*
 * Outlet id and name returned in the client validation response.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Clients.Commands.Validate
{
    public class OutletModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }
}
