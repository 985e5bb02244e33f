/*
 * Result of client setup, giving back the client's id and its hardware key.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Clients.Commands.Setup
{
    public class SetupOutletClientResponse : BaseResponse
    {
        public Guid ClientId { get; set; }
        public string HardwareKey { get; set; }
    }
}
