/*
 * Refund body holding only an optional PIN override, which is null by default.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Orders.Commands;

public class RefundOrderCommand
{
    public string? PinOverride { get; set; }
}
