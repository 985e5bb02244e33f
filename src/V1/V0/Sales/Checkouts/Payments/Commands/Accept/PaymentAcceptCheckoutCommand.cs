/*
 * Body for accepting a checkout payment; the constructor turns the preparation time into text
 * once, so 15 minutes is stored as "00:15:00".
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checkouts.Payments.Commands.Accept;

public class PaymentAcceptCheckoutCommand
{
    public PaymentAcceptCheckoutCommand(TimeSpan preparationTime)
    {
        PreparationTime = preparationTime.ToString();
        // IsDummy is false unless the two-argument constructor sets it.
        IsDummy = false;
    }

    public PaymentAcceptCheckoutCommand(TimeSpan preparationTime, bool isDummy)
    {
        PreparationTime = preparationTime.ToString();
        IsDummy = isDummy;
    }

    public string PreparationTime { get; private set; }
    public bool IsDummy { get; private set; }
}
