/*
 * Flag set of output targets; None is 0 and All is KDS | Printer = 3.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Tickets.SubTickets.Queries.Detail;

[Flags]
public enum PrinterTypes
{
    None    = 0b00,
    KDS     = 0b01,
    Printer = 0b10,
    All     = KDS | Printer
}
