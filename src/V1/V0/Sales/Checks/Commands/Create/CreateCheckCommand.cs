/*
 * Body for creating a check with an order format and a sales location type and id; the nullable
 * CheckId is passed through unchanged, with null allowed.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Sales.Checks.Commands.Create;

public class CreateCheckCommand
{
    public CreateCheckCommand(OrderFormats orderFormat, SalesLocationTypes salesLocationType, Guid salesLocationId, Guid? checkId)
    {
        OrderFormat = orderFormat;
        SalesLocationType = salesLocationType;
        SalesLocationId = salesLocationId;
        CheckId = checkId;
    }

    public OrderFormats OrderFormat { get; }
    public SalesLocationTypes SalesLocationType { get; }
    public Guid SalesLocationId { get; }
    public Guid? CheckId { get; }
}
