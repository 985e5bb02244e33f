/*
 * Write-side order format settings sent by OutletConnector.UpdateOutletOrderFormatSettingsAsync.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Outlets.OrderFormatSettings.Commands.Update
{
    public class UpdateOrderFormatSettingCommand
    {
        public UpdateOrderFormatSettingCommand(OrderFormats orderFormat, TimeSpan preparationTime, OrderFormatOptions options, MoneyModel minimumOrder)
        {
            OrderFormat = orderFormat;
            // The TimeSpan is stored as its constant-format text: 90 minutes becomes 01:30:00 and
            // 25 hours becomes 1.01:00:00. OrderFormatSettingsModel reads the same value back as a
            // TimeSpan.
            PreparationTime = preparationTime.ToString();
            Options = options;
            MinimumOrder = minimumOrder;
        }

        public OrderFormats OrderFormat { get; set; }
        public string PreparationTime { get; set; }
        public OrderFormatOptions Options { get; set; }
        public MoneyModel MinimumOrder { get; set; }
    }
}
