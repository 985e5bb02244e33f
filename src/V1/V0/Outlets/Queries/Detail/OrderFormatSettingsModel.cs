/*
 * Holds, for one order format, a preparation TimeSpan and an AutoReady flag.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Queries.Detail;

public class OrderFormatSettingsModel
{
    public OrderFormats OrderFormat { get; set; }

    public TimeSpan PreparationTime { get; set; }

    public bool AutoReady { get; set; }
}
