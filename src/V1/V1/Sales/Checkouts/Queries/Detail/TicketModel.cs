/*
 * A ticket on a checkout: its Guid, its status and a nullable preparation time span.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.Detail
{
    public class TicketModel
    {
        public Guid Id { get; set; }
        public TicketStatuses Status { get; set; }
        public TimeSpan? PreparationTime { get; set; }
    }
}
