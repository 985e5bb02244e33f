/*
 * Body for cancelling a checkout payment: who cancelled, their id, a reason and its description.
 * All are plain strings set once by the constructor and read-only afterwards, with none checked
 * for null or empty.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checkouts.Payments.Commands.Cancel;

public class PaymentCancelCheckoutCommand
{
    public PaymentCancelCheckoutCommand(string cancelActor, string cancelActorId, string cancelReason,
        string cancelReasonDesc)
    {
        CancelActor = cancelActor;
        CancelActorId = cancelActorId;
        CancelReason = cancelReason;
        CancelReasonDesc = cancelReasonDesc;
    }

    public string CancelActor { get; private set; }
    public string CancelActorId { get; private set; }
    public string CancelReason { get; private set; }
    public string CancelReasonDesc { get; private set; }
}
