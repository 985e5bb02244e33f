/*
 * A table identified only by its integer number.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts.Queries.Detail
{
    public class TableModel
    {
        public int Number { get; set; }
    }
}
