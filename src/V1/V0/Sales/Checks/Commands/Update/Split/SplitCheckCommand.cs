/*
 * Part count and PIN override for splitting a check; the count is not range-checked.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Commands.Update.Split;

public class SplitCheckCommand
{
    public SplitCheckCommand(int parts, string pinOverride)
    {
        Parts = parts;
        PinOverride = pinOverride;
    }

    public int Parts { get; }

    public string PinOverride { get; }
}
