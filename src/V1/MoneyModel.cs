/*
 * An amount with its currency as a string; decimal keeps exact cent values.
 */
namespace Weltetor.Wildcat.Core.SDK.V1
{
    public class MoneyModel
    {
        public decimal Amount { get; set; }
        public string Currency { get; set; }
    }
}
