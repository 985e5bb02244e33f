/*
 * Fetches one menu tree of an outlet as a hierarchy, filtered by the values of a
 * HierarchyMenuTreeQuery. The outlet and tree ids go into the path, and the filters are sent as
 * query-string parameters.
 */
using Weltetor.Wildcat.Core.SDK.Authentication;
using Weltetor.Wildcat.Core.SDK.V1.V0.MenuTrees.Queries.Hiearchy;
using RestSharp;
using Serilog;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.MenuTrees;

public class MenuTreeConnector : BaseConnector, IMenuTreeConnector
{
    #region Constructor

    public MenuTreeConnector(
        string baseUrl,
        ITokenAccessor tokenAccessor,
        string languageCode,
        string client,
        Guid? clientId,
        string clientVersion,
        ILogger logger)
        : base(baseUrl, tokenAccessor, languageCode, client, clientId, clientVersion, logger)
    {
    }

    #endregion

    #region Public Methods

    public Task<BaseResponse> GetMenuItemsHierarchyAsync(Guid outletId, Guid menuTreeId, HierarchyMenuTreeQuery query, CancellationToken cancellationToken)
    {
        var request = CreateRestRequest($"/api/v1.0/Outlets/{outletId}/MenuTrees/{menuTreeId}/Hierarchy", Method.GET);

        // Enum filters are sent as their integer values, under parameter names that nameof takes
        // from the query's properties.
        request.AddQueryParameter(nameof(query.SystemVisibility), ((int)query.SystemVisibility).ToString());
        request.AddQueryParameter(nameof(query.OrderFormats), ((int)query.OrderFormats).ToString());
        request.AddQueryParameter(nameof(query.DayOfWeek), ((int)query.DayOfWeek).ToString());

        if (query.OrderTime.HasValue)
        {
            // OrderTime is optional and is left out of the URL when unset. The "o" round-trip
            // format keeps fractional seconds and, for a local time, the UTC offset.
            request.AddQueryParameter(nameof(query.OrderTime), query.OrderTime.Value.ToString("o"));
        }

        return Execute<HierarchyMenuTreeResponse>(request, cancellationToken);
    }

    #endregion
}
