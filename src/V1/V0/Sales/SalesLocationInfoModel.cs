/*
 * Sales-location shapes for ticket responses: SalesLocationInfoModel pairs a SalesLocationTypes
 * value with TableModel and PosModel references that may be null, and ServiceTimeModel pairs a
 * ServiceTimeKinds value with a time.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales
{
    public class PosModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }

    public class SalesLocationInfoModel
    {
        public SalesLocationTypes Type { get; set; }
        public TableModel Table { get; set; }
        public PosModel Pos { get; set; }
    }

    public class ServiceTimeModel
    {
        public ServiceTimeKinds Kind { get; set; }
        public DateTime Time { get; set; }
    }

    public class TableModel
    {
        public Guid Id { get; set; }
        public int Number { get; set; }
    }
}
