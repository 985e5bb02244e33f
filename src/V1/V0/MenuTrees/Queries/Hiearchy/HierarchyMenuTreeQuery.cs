/*
 * Immutable parameters for requesting the hierarchy of one menu tree at an outlet, with
 * visibility, order-format and day-of-week criteria. OrderTime is optional while DayOfWeek is
 * always given, so a query can name a day without naming a time.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.MenuTrees.Queries.Hiearchy
{
    public class HierarchyMenuTreeQuery
    {
        public HierarchyMenuTreeQuery(Guid outletId, Guid menuTreeId, SystemVisibility systemVisibility,
            OrderFormats orderFormats, DateTime? orderTime, DayOfWeekTypes dayOfWeek)
        {
            OutletId = outletId;
            MenuTreeId = menuTreeId;
            SystemVisibility = systemVisibility;
            OrderFormats = orderFormats;
            OrderTime = orderTime;
            DayOfWeek = dayOfWeek;
        }

        public Guid OutletId { get; }
        public Guid MenuTreeId { get; }

        public SystemVisibility SystemVisibility { get; }
        public OrderFormats OrderFormats { get; }

        public DateTime? OrderTime { get; }
        public DayOfWeekTypes DayOfWeek { get; }
    }
}
