/*
 * One payment on a checkout: amount, method, status, provider, and the list of transactions
 * recorded against it.
 */
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.Detail
{
    public class PaymentModel
    {
        public MoneyModel Amount { get; set; }
        public PaymentMethodModel Method { get; set; }
        public PaymentStatus Status { get; set; }
        public PaymentProviderType Provider { get; set; }
        public List<TransactionModel> Transactions { get; set; }
    }
}
