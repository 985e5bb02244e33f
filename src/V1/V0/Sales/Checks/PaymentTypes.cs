/*
 * Payment scope, numbered from 1, so the default value 0 matches no member.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks;

public enum PaymentTypes
{
    Full          = 1,
    CertainAmount = 2,
    CertainItems  = 3
}
