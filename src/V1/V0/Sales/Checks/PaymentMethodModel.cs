/*
 * A payment method with a string id and a method type.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks;

public class PaymentMethodModel
{
    public string Id { get; set; } = null!;

    public PaymentMethodType Type { get; set; }
}
