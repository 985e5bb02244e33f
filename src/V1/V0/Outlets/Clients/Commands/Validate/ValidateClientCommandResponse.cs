/*
 * Validation result that groups the tenant, the outlet and the client, each as its own small
 * model.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Clients.Commands.Validate
{
    public class ValidateClientCommandResponse : BaseResponse
    {
        public TenantModel Tenant { get; set; }
        public OutletModel Outlet { get; set; }
        public ClientModel Client { get; set; }
    }
}
