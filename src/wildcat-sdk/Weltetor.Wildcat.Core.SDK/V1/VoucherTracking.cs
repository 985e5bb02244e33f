namespace Weltetor.Wildcat.Core.SDK.V1
{
    public class VoucherTracking
    {
        public string CostCenter { get; private set; }
        public string Project { get; private set; }
    }
}
