/*
 * Names the check to merge into, with a PIN override, for MergeChecksAsync.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Commands.Merge;

public class MergeCheckCommand
{
    public MergeCheckCommand(Guid targetCheckId, string pinOverride)
    {
        TargetCheckId = targetCheckId;
        PinOverride = pinOverride;
    }

    public Guid TargetCheckId { get; }

    public string PinOverride { get; }
}
