/*
 * Holds a listed client's identifier, name, last online time and client type.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Clients.Queries.List
{
    public class ClientModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public DateTime LastOnline { get; set; }
        public ClientTypes ClientType { get; set; }
    }
}
