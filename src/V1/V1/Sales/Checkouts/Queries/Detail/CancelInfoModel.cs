/*
 * Cancellation details of a checkout: actor, actor id, reason and reason text, all plain strings.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.Detail
{
    public class CancelInfoModel
    {
        public string Actor { get; set; }
        public string ActorId { get; set; }
        public string Reason { get; set; }
        public string ReasonDesc { get; set; }
    }
}
