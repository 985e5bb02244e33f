/*
 * One transaction of a checkout payment, with a type and a status. The provider code, data,
 * transaction id and additional data are plain strings, kept as received without any parsing here.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.Detail
{
    public class TransactionModel
    {
        public TransactionTypes Type { get; set; }
        public TransactionStatuses Status { get; set; }
        public string PaymentProviderCode { get; set; }
        public string PaymentProviderData { get; set; }
        public bool NotificationReceived { get; set; }
        public string ProviderTransactionId { get; set; }
        public string ProviderAdditionalData { get; set; }
    }
}
