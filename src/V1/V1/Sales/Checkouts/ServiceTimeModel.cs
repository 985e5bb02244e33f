/*
 * A service time, given as a kind plus a DateTime value.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Sales.Checkouts
{
    public class ServiceTimeModel
    {
        public ServiceTimeKinds Kind { get; set; }

        public DateTime Time { get; set; }
    }
}
