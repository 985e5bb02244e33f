/*
 * A payment method with a string id, not a Guid, plus its type.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.Detail
{
    public class PaymentMethodModel
    {
        public string Id { get; set; }

        public PaymentMethodType Type { get; set; }
    }
}
