/*
 * Reason and PIN override sent in the body of a check deletion.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Commands.Delete;

public class DeleteCheckCommand
{
    public DeleteCheckCommand(string reason, string pinOverride)
    {
        Reason = reason;
        PinOverride = pinOverride;
    }

    public string Reason { get; }
    public string PinOverride { get; }
}
