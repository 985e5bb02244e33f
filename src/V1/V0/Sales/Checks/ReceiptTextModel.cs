/*
 * One receipt line made of key, value and name strings.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks;

public class ReceiptTextModel
{
    public string Key { get; set; } = null!;
    public string Value { get; set; } = null!;
    public string Name { get; set; } = null!;
}
