/*
 * Body for paying a check: optional payment and terminal ids, the client id, method and payment
 * types, an optional fixed amount and the ids of the check items paid. The constructor sets the
 * values once without checks, and the item id list is kept by reference.
 */
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Payments.Commands.Create;

public class CreateCheckPaymentCommand
{
    public CreateCheckPaymentCommand(Guid? paymentId, Guid clientId, Guid? terminalId, PaymentMethodType methodType, PaymentTypes paymentType, decimal? certainAmount, List<Guid> checkItemIds)
    {
        PaymentId = paymentId;
        ClientId = clientId;
        TerminalId = terminalId;
        MethodType = methodType;
        PaymentType = paymentType;
        CertainAmount = certainAmount;
        CheckItemIds = checkItemIds;
    }
    
    public Guid? PaymentId { get; }
    public Guid ClientId { get; }
    public Guid? TerminalId { get; }
    public PaymentMethodType MethodType { get; }
    public PaymentTypes PaymentType { get; }
    public decimal? CertainAmount { get; }
    public List<Guid> CheckItemIds { get; }
}
