/*
 * Request body for setting up an outlet client, carrying a notification token and a hardware key.
 * The connector sends it as the body of a PUT to the Setup endpoint.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Clients.Commands.Setup
{
    public class SetupOutletClientCommand
    {
        public SetupOutletClientCommand(
            string notificationToken,
            string hardwareKey
        )
        {
            NotificationToken = notificationToken;
            HardwareKey = hardwareKey;
        }

        public string NotificationToken { get; set; }
        public string HardwareKey { get; set; }
    }
}
