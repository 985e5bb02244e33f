/*
 * Request body for updating an outlet's settings: opening hours, delivery area, fees, supported
 * order formats, per-format preparation settings, and auto-accept and voucher options. Smaller
 * models nest inside UpdateOutletCommand. Every property has a public setter and none is
 * initialized, so lists and objects that are left out stay null.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Commands.Update
{
    public class DeliveryAreaLocationModel
    {
        public decimal Latitude { get; set; }

        public decimal Longitude { get; set; }
    }

    public class OrderFormatSettingsModel
    {
        public OrderFormats OrderFormat { get; set; }

        /// <summary>
        /// Preparation time and AutoReady are given per order format, through the
        /// OrderFormatSettings list of these entries.
        /// </summary>
        public TimeSpan PreparationTime { get; set; }

        public bool AutoReady { get; set; }
    }

    public class OutletDeliveryAreaModel
    {
        public DeliveryAreaLocationModel[] Locations { get; set; }
    }

    public class OutletFeeModel
    {
        public OrderFormats OrderFormat { get; set; }
        /// <summary>
        /// Fees are grouped by order format, and each group lists its fee ids.
        /// </summary>
        public Guid[] FeeIds { get; set; }
    }

    public class OutletOpeningHoursModel
    {
        public HoursTypes Type { get; set; }
        public OpeningHoursStates State { get; set; }
        public OrderFormats OrderFormat { get; set; }
        public DayOfWeekTypes DayOfWeek { get; set; }
        /// <summary>
        /// Every date and time field is nullable, so one entry may give a period, a start with a
        /// duration, or none of these.
        /// </summary>
        public DateTime? PeriodFrom { get; set; }
        public DateTime? PeriodTo { get; set; }
        public DateTime? From { get; set; }
        public TimeSpan? Duration { get; set; }
        public string Reason { get; set; }
        public bool IsDefault { get; set; }
        public int Position { get; set; }
    }

    public class UpdateOutletCommand
    {
        public Guid TenantId { get; set; }
        public AutoAcceptOrderModes AutoAcceptOrders { get; set; }
        public List<OutletOpeningHoursModel> OpeningHours { get; set; }
        public OutletDeliveryAreaModel DeliveryArea { get; set; }
        public OrderFormats SupportedOrderFormats { get; set; }
        public List<OutletFeeModel> Fees { get; set; }
        public TimeSpan AutoOrderVoucherBasisTime { get; set; }
        public bool GenerateAutoOrderVoucherBasis { get; set; }
        public List<OrderFormatSettingsModel> OrderFormatSettings { get; set; }
    }
}
