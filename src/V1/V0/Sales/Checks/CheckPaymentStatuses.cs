namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks;

/// <summary>
/// Payment status of a Check.
/// </summary>
public enum CheckPaymentStatuses
{
    /// <summary>
    /// None is -1, so the default 0 means Processing, not None.
    /// </summary>
    None       = -1,
    Processing =  0,
    Completed  =  1,
    Error      =  2,
}
