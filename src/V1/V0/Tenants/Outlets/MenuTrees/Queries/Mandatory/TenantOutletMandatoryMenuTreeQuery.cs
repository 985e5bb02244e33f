/*
 * Query and response shapes for TenantConnector.GetTenantOutletMandatoryMenuTreeAsync; the query
 * adds nothing to PagedQuery, so SetPagedQuery sees only what PagedQuery defines.
 */
using System;

namespace Weltetor.Wildcat.Core.SDK.V1.V0.Tenants.Outlets.MenuTrees.Queries.Mandatory
{
    public class TenantOutletMandatoryMenuTreeQuery : PagedQuery
    {
    }

    public class TenantOutletMandatoryMenuTreeQueryResponse : BaseResponse
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public bool IsMandatory { get; set; }
    }
}
