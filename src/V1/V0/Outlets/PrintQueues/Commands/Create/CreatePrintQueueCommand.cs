/*
 * Request body for adding a print to a print queue. It names the print, an optional aggregate id
 * and the print type, and private setters fix these values at construction.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.PrintQueues.Commands.Create
{
    public class CreatePrintQueueCommand
    {
        public CreatePrintQueueCommand(
            Guid printId,
            Guid? printAggregateId,
            PrintTypes printType
        )
        {

            PrintId = printId;
            PrintAggregateId = printAggregateId;
            PrintType = printType;
        }

        public Guid PrintId { get; private set; }
        public Guid? PrintAggregateId { get; private set; }
        public PrintTypes PrintType { get; private set; }
    }
}
