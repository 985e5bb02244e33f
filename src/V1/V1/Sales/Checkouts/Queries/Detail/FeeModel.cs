/*
 * A fee on a checkout: Guid, name, MoneyModel amount, and its taxes using this namespace's
 * TaxModel.
 */
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.Detail
{
    public class FeeModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public MoneyModel Amount { get; set; }
        public List<TaxModel> Taxes { get; set; }
    }
}
