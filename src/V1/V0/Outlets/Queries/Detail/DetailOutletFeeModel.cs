/*
 * Groups the fees of an outlet that apply to one order format.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Queries.Detail;

public class DetailOutletFeeModel
{
    public OrderFormats OrderFormat { get; set; }

    public DetailFeeModel[] Fees { get; set; } = null!;
}
