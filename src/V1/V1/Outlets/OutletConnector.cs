/*
 * Outlet endpoints of the v1.1 API: reading an outlet's details and replacing its order format
 * settings. Both routes sit under /api/v1.1/Outlets/{outletId} and go through the inherited
 * CreateRestRequest and Execute.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Weltetor.Wildcat.Core.SDK.Authentication;
using Weltetor.Wildcat.Core.SDK.V1.V1.Outlets.OrderFormatSettings.Commands.Update;
using Weltetor.Wildcat.Core.SDK.V1.V1.Outlets.Queries.Detail;
using RestSharp;
using Serilog;

namespace Weltetor.Wildcat.Core.SDK.V1.V1.Outlets
{
    public class OutletConnector : BaseConnector, IOutletConnector, IBaseConnector
    {
        public OutletConnector(string baseUrl, ITokenAccessor tokenAccessor, string languageCode, string client, Guid? clientId, string clientVersion, ILogger logger) : base(baseUrl, tokenAccessor, languageCode, client, clientId, clientVersion, logger)
        {
        }

        public Task<BaseResponse> GetOutletAsync(Guid outletId, CancellationToken cancellationToken)
        {
            var request = CreateRestRequest($"/api/v1.1/Outlets/{outletId}", Method.GET);
            return Execute<OutletDetailResponse>(request, cancellationToken);
        }

        public Task<BaseResponse> UpdateOutletOrderFormatSettingsAsync(Guid outletId, UpdateOrderFormatSettingCommand command, CancellationToken cancellationToken)
        {
            // The command goes to CreateRestRequest with PUT, and only a SuccessResponse is
            // expected back; the stored settings are readable through GetOutletAsync as
            // OrderFormatSettings.
            var request = CreateRestRequest($"/api/v1.1/Outlets/{outletId}/OrderFormatSettings", Method.PUT, command);
            return Execute<SuccessResponse>(request, cancellationToken);
        }
    }
}
