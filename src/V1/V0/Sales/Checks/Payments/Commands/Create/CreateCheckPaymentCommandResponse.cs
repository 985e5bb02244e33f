/*
 * Result of a check payment: type and method, the amount with optional cash-back, rounding and tip
 * amounts, an external reference, the status, receipts and an order id. The nullable members stay
 * null when they are not given.
 */
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Payments.Commands.Create;

public class CreateCheckPaymentCommandResponse : BaseResponse
{
    public PaymentTypes PaymentType { get; set; }
    public PaymentMethodModel PaymentMethod { get; set; } = null!;
    public MoneyModel Amount { get; set; } = null!;
    public MoneyModel? CashBackAmount { get; set; }
    public MoneyModel? RoundingAmount { get; set; }
    public MoneyModel? TipAmount { get; set; }
    public string? ExternalReference { get; set; }
    public CheckPaymentStatuses Status { get; set; }
    public List<ReceiptModel> Receipts { get; set; } = null!;
    public Guid? OrderId { get; set; }
}
