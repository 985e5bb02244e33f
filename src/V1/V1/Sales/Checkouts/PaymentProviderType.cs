/*
 * Payment providers; Adyen is the only member, with value 0.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts;

public enum PaymentProviderType
{
    Adyen = 0
}
