/*
 * One outlet admin with name and email; TenantUserId may be null, and the strings start as null.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Queries.Detail;

public class OutletAdminModel
{
    public Guid? TenantUserId { get; set; }

    public string FirstName { get; set; } = null!;

    public string LastName { get; set; } = null!;

    public string Email { get; set; } = null!;
}
