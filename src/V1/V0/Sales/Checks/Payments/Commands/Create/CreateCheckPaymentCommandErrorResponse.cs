/*
 * Error body for a check payment, adding an error type, an optional refusal type and reason, and
 * receipts.
 */
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Payments.Commands.Create;

public class CreateCheckPaymentCommandErrorResponse : ErrorResponse
{
    public PaymentErrorTypes ErrorType { get; set; }
    public string? RefusalType { get; set; }
    public string? RefusalReason { get; set; }
    public List<ReceiptModel> Receipts { get; set; } = null!;
}
