/*
 * Details of one order-manager client of an outlet: its client type, an in-use flag, its
 * last-online time and a printer that may be null.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Clients.OrderManagers.Queries.Detail
{
    public class DetailOutletOrderManagerQueryResponse : BaseResponse
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public ClientTypes ClientType { get; set; }
        public bool IsInUse { get; set; }
        public DateTime LastOnline { get; set; }
        public PrinterModel? Printer { get; set; }
    }
}
