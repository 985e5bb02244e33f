// ReSharper disable InconsistentNaming

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks;

/// <summary>
/// Payment error codes; Unknown is -1, so the default value 0 means Aborted, not an unknown error.
/// </summary>
public enum PaymentErrorTypes
{
    Unknown           = -1,
    Aborted           = 0,
    Busy              = 1,
    Cancel            = 2,
    DeviceOut         = 3,
    InsertedCard      = 4,
    InProgress        = 5,
    LoggedOut         = 6,
    MessageFormat     = 7,
    NotAllowed        = 8,
    NotFound          = 9,
    PaymentRestriction = 10,
    Refusal           = 11,
    UnavailableDevice = 12,
    UnavailableService = 13,
    InvalidCard       = 14,
    UnreachableHost   = 15,
    /// <summary>
    /// Values run without gaps from 0 to 16 after Unknown.
    /// </summary>
    WrongPIN          = 16
}
