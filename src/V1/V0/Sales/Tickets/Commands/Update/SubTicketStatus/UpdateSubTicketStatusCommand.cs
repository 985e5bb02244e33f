/*
 * Body carrying only whether a sub-ticket is completed, set once.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.Commands.Update.SubTicketStatus;

public class UpdateSubTicketStatusCommand
{
    public UpdateSubTicketStatusCommand(bool isCompleted)
    {
        IsCompleted = isCompleted;
    }

    public bool IsCompleted { get; private set; }
}
