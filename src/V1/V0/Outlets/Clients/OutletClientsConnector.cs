/*
 * REST connector for an outlet's clients, covering setup, unlinking, validation, paged listing and
 * order-manager details. Each method builds a request through CreateRestRequest, passing a command
 * body where one exists. It then hands the request to Execute, typed with the expected response,
 * and returns the result as a BaseResponse. Every constructor argument is forwarded unchanged to
 * BaseConnector.
 */
using Weltetor.Wildcat.Core.SDK.Authentication;
using Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Clients.Commands.Setup;
using Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Clients.Commands.Validate;
using Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Clients.OrderManagers.Queries.Detail;
using RestSharp;
using Serilog;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Outlets.Clients
{
    public class OutletClientsConnector : BaseConnector, IOutletClientsConnector
    {
        public OutletClientsConnector(string baseUrl, ITokenAccessor tokenAccessor, string languageCode, string client, Guid? clientId, string clientVersion, ILogger logger) : base(baseUrl, tokenAccessor, languageCode, client, clientId, clientVersion, logger)
        {
        }

        public Task<BaseResponse> SetupClientAsync(Guid outletId, Guid clientId, SetupOutletClientCommand command, CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/Clients/{clientId}/Setup", Method.PUT, command);

            return this.Execute<SetupOutletClientResponse>(request, cancellationToken);
        }

        public Task<BaseResponse> UnlinkClientAsync(Guid clientId, CancellationToken cancellationToken)
        {
            // No body is sent here. Only the client id in the path says which client to unlink,
            // and the reply is read as SuccessResponse.
            var request = CreateRestRequest($"/api/v1.0/Outlets/Clients/{clientId}/Unlink", Method.PUT);

            return this.Execute<SuccessResponse>(request, cancellationToken);
        }

        public Task<BaseResponse> ValidateClientAsync(ValidateClientCommand command, CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.0/Outlets/Clients/Validate", Method.PUT, command);

            return this.Execute<ValidateClientCommandResponse>(request, cancellationToken);
        }

        public Task<BaseResponse> GetClientsAsync(Guid outletId, PagedQuery query, CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/Clients", Method.GET);
            // Paging values are added to the GET request before Execute runs, so this step must
            // stay between creating the request and executing it.
            SetPagedQuery(request, query);

            // ClientModel here is the one in Queries.List, not the Validate model of the same
            // name.
            return this.Execute<PagedResponse<Queries.List.ClientModel>>(request, cancellationToken);
        }

        public Task<BaseResponse> GetOrderManagerClientAsync(Guid outletId, Guid clientId, CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/OrderManagerClients/{clientId}", Method.GET);

            return this.Execute<DetailOutletOrderManagerQueryResponse>(request, cancellationToken);
        }
    }
}
