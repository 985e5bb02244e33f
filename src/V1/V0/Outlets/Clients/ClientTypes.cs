/*
 * Kinds of outlet client; Pos has value 0, so it is the default value.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Clients;

public enum ClientTypes
{
    Pos = 0,
    OrderManager = 1,
    Kds = 2,
    Waiter = 3
}
