/*
 * Body for changing a ticket status; a given preparation time becomes text, so 90 minutes becomes
 * "01:30:00", while null stays null.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.Commands.Update.Status;

public class UpdateTicketStatusCommand
{
    public UpdateTicketStatusCommand(TicketStatuses ticketStatus, TimeSpan? preparationTime)
    {
        TicketStatus = ticketStatus;
        PreparationTime = preparationTime != null ? preparationTime.Value.ToString() : null;
    }

    public TicketStatuses TicketStatus { get; private set; }

    public string? PreparationTime { get; private set; }
}
