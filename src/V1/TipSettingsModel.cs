/*
 * Groups a ShowTipAs setting with a ReduceAmoutOn setting in one model.
 */
namespace Weltetor.Wildcat.Core.SDK.V1
{
    public class TipSettingsModel
    {
        public ShowTipAs ShowTipAs { get; set; }
        public ReduceAmoutOn ReduceAmountOn { get; set; }
    }
}
