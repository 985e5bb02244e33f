/*
 * Carries the body returned for one outlet by GetOutletAsync: identity and address, coordinates,
 * images, admins, cuisines, opening hours, delivery area, fees and per-format settings. It derives
 * from BaseResponse, so the connector can return it through its common result type.
 */
using System.Collections.Generic;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Queries.Detail;

public class OutletDetailResponse : BaseResponse
{
    public Guid Id { get; set; }

    public Guid TenantId { get; set; }

    public string Name { get; set; } = null!;

    public string? LegalName { get; set; }

    public string? BusinessNumber { get; set; }

    public string Street { get; set; } = null!;

    public string Zip { get; set; } = null!;

    public string City { get; set; } = null!;

    public string Telephone { get; set; } = null!;

    public decimal Latitude { get; set; }

    public decimal Longitude { get; set; }

    public Guid? LogoId { get; set; }

    public Guid? HeaderImageId { get; set; }

    public List<OutletAdminModel>? OutletAdmins { get; set; }

    public AutoAcceptOrderModes AutoAcceptOrderMode { get; set; }

    public List<OutletCuisine>? Cuisines { get; set; }

    /// <summary>
    /// The offset is kept as a TimeSpan, not as a zone name.
    /// </summary>
    public TimeSpan TimeZoneOffset { get; set; }

    public List<OutletOpeningHoursModel> OpeningHours { get; set; } = null!;

    /// <summary>
    /// Declared nullable yet initialised with null!, so it starts as null either way and readers
    /// must check it before use.
    /// </summary>
    public OutletDeliveryAreaModel? DeliveryArea { get; set; } = null!;

    public OrderFormats SupportedOrderFormats { get; set; }

    public List<DetailOutletFeeModel> Fees { get; set; } = null!;

    public WorkTimeModel AutoOrderVoucherBasisTime { get; set; } = null!;

    public bool GenerateAutoOrderVoucherBasis { get; set; }

    public List<OrderFormatSettingsModel> OrderFormatSettings { get; set; } = null!;
}
