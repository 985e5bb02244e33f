using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.Detail
{
    public class PaymentModel
    {
        public MoneyModel Amount { get; private set; }
        public PaymentMethodModel Method { get; private set; }
        public PaymentStatus Status { get; private set; }
        public PaymentProviderType Provider { get; private set; }
        public List<TransactionModel> Transactions { get; private set; }
    }
}
