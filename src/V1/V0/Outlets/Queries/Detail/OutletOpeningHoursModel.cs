/*
 * One opening-hours rule for an order format and a weekday, with a date period and a daily window
 * given as a start TimeSpan and a length rather than an end time.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Queries.Detail;

public class OutletOpeningHoursModel
{
    public HoursTypes Type { get; set; }

    public OpeningHoursStates State { get; set; }

    public OrderFormats OrderFormat { get; set; }

    public DayOfWeekTypes DayOfWeek { get; set; }

    public DateTime PeriodFrom { get; set; }

    public DateTime PeriodTo { get; set; }

    public TimeSpan From { get; set; }

    public TimeSpan Duration { get; set; }

    public string? Reason { get; set; }

    public bool IsDefault { get; set; }

    public int Position { get; set; }
}
