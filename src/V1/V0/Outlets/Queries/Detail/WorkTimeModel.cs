/*
 * Time split into whole hours and minutes; no range is checked.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Queries.Detail;

public class WorkTimeModel
{
    public int Hours { get; set; }

    public int Minutes { get; set; }
}
