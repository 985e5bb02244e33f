/*
 * Read-side outlet shapes for OutletConnector.GetOutletAsync. OutletDetailResponse is the root,
 * and the other types are its nested parts for admins, cuisines, opening hours, delivery area,
 * fees and per-format settings. Collections mix arrays and Lists, so null checks and Length versus
 * Count differ by member. Timing data is kept as TimeSpan, DateTime or WorkTimeModel depending on
 * the member.
 */
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Outlets.Queries.Detail
{
    public class DeliveryAreaLocationModel
    {
        /// <summary>
        /// This has the same decimal pair as LocationModel under V1.V0 but is a distinct type, so
        /// values must be copied field by field between them.
        /// </summary>
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
    }

    public class DetailFeeModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }

    public class DetailOutletFeeModel
    {
        public OrderFormats OrderFormat { get; set; }
        /// <summary>
        /// Fees here is an array grouped under one OrderFormat; OutletDetailResponse.Fees holds a
        /// list of such groups.
        /// </summary>
        public DetailFeeModel[] Fees { get; set; }
    }

    public class OrderFormatSettingsModel
    {
        public OrderFormats OrderFormat { get; set; }
        /// <summary>
        /// This is read as a TimeSpan, while UpdateOrderFormatSettingCommand sends the same value
        /// as TimeSpan text.
        /// </summary>
        public TimeSpan PreparationTime { get; set; }
        public OrderFormatOptions Options { get; set; }
        public MoneyModel MinimumOrder { get; set; }
    }

    public class OutletAdminModel
    {
        /// <summary>
        /// Because this is nullable, an admin entry can exist without a linked tenant user id.
        /// </summary>
        public Guid? TenantUserId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
    }

    public class OutletCuisine
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }

    public class OutletDeliveryAreaModel
    {
        public DeliveryAreaLocationModel[] Locations { get; set; }
    }

    public class OutletDetailResponse : BaseResponse
    {
        public Guid Id { get; set; }
        public Guid TenantId { get; set; }
        public string Name { get; set; }
        public string LegalName { get; set; }
        public string BusinessNumber { get; set; }
        public string Street { get; set; }
        public string Zip { get; set; }
        public string City { get; set; }
        public string Telephone { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        public string TimeZoneId { get; set; }
        public TimeSpan TimeZoneOffset { get; set; }
        public Guid? LogoId { get; set; }
        public Guid? HeaderImageId { get; set; }
        public List<OutletAdminModel> OutletAdmins { get; set; }
        public AutoAcceptOrderModes AutoAcceptOrderMode  { get; set; }
        public List<OutletCuisine> Cuisines { get; set; }
        public List<OutletOpeningHoursModel> OpeningHours { get; set; }
        public OutletDeliveryAreaModel DeliveryArea { get; set; }
        /// <summary>
        /// SupportedOrderFormats holds a single OrderFormats value, not a list; whether it can
        /// combine several formats depends on how that enum is declared.
        /// </summary>
        public OrderFormats SupportedOrderFormats { get; set; }
        public List<DetailOutletFeeModel> Fees { get; set; }
        public WorkTimeModel AutoOrderVoucherBasisTime { get; set; }
        public bool GenerateAutoOrderVoucherBasis { get; set; }
        public List<OrderFormatSettingsModel> OrderFormatSettings { get; set; }
        public bool IsDisabled { get; set; }
        public string Color { get; set; }
        public string VerificationSeries { get; set; }
        public VoucherTracking VoucherTracking { get; set; }
        public TipSettingsModel Tip { get; set; }
        public OutletOptions Options { get; set; }
        public BlockedVisibilities BlockedVisibilities { get; set; }
        public string SmsSenderId { get; set; }
    }

    public class OutletOpeningHoursModel
    {
        public HoursTypes Type { get; set; }
        public OpeningHoursStates State { get; set; }
        public OrderFormats OrderFormat { get; set; }
        public DayOfWeekTypes DayOfWeek { get; set; }
        public DateTime PeriodFrom { get; set; }
        public DateTime PeriodTo { get; set; }
        /// <summary>
        /// The model stores a start and a length rather than an end: From 22:00 plus Duration 04:00
        /// adds up to 1.02:00:00, past a single day.
        /// </summary>
        public TimeSpan From { get; set; }
        public TimeSpan Duration { get; set; }
        public string Reason { get; set; }
        public bool IsDefault { get; set; }
        public int Position { get; set; }
    }

    public class WorkTimeModel
    {
        /// <summary>
        /// These are plain ints with no range check, so Minutes above 59 or negative values pass
        /// through unchanged.
        /// </summary>
        public int Hours { get; set; }
        public int Minutes { get; set; }
    }
}
