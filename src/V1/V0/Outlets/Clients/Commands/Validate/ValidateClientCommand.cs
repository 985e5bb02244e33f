/*
 * Request body for client validation, carrying only the hardware key. It is sent by PUT to the
 * Validate endpoint.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Clients.Commands.Validate
{
    public class ValidateClientCommand
    {
        public ValidateClientCommand(
            string hardwareKey
        )
        {
            HardwareKey = hardwareKey;
        }

        public string HardwareKey { get; set; }
    }
}
