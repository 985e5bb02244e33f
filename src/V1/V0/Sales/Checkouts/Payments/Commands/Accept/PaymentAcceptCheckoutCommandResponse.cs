/*
 * Ids of the order and the ticket returned after a checkout payment is accepted.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checkouts.Payments.Commands.Accept;

public class PaymentAcceptCheckoutCommandResponse : BaseResponse
{
    public Guid OrderId { get; set; }

    public Guid TicketId { get; set; }
}
