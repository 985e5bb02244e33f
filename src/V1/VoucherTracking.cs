/*
 * Cost center and project strings used for voucher tracking.
 */
namespace Weltetor.Wildcat.Core.SDK.V1
{
    public class VoucherTracking
    {
        public string CostCenter { get; set; }
        public string Project { get; set; }
    }
}
