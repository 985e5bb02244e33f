/*
 * Id and name of one fee listed in the outlet detail.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Queries.Detail;

public class DetailFeeModel
{
    public Guid Id { get; set; }

    public string Name { get; set; } = null!;
}
