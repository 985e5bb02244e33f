/*
 * Carries the values for updating an order format's setting: the format, its preparation time as
 * text and an auto-ready flag.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.OrderFormatSettings.Commands.Update
{
    public class UpdateOrderFormatSettingCommand
    {
        public UpdateOrderFormatSettingCommand(OrderFormats orderFormat, TimeSpan preparationTime, bool autoReady)
        {
            OrderFormat = orderFormat;
            // Stored in TimeSpan's constant format, so 90 minutes becomes "01:30:00".
            PreparationTime = preparationTime.ToString();
            AutoReady = autoReady;

        }

        public OrderFormats OrderFormat { get; set; }
        public string PreparationTime { get; set; }
        public bool AutoReady { get; set; }
    }
}
