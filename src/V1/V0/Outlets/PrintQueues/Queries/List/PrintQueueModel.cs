/*
 * One entry of the paged print-queue list, linking a queue id to a print and its type.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.PrintQueues.Queries.List;

public class PrintQueueModel
{
    public Guid Id { get; set; }

    public Guid PrintId { get; set; }

    public Guid? PrintAggregateId { get; set; }

    public PrintTypes PrintType { get; set; }
}
