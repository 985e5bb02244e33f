/*
 * Response shape that nests tenants, each with a list of its outlets, where every level carries
 * only an Id and a Name. The lists are not initialized here, so they stay null unless something
 * fills them.
 */
namespace Weltetor.Wildcat.Core.SDK.V1.V0.ClientContext.Queries.Tenants
{
    public class OutletModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }

    public class TenantModel
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public List<OutletModel> Outlets { get; set; }
    }

    public class DetailClientContextQueryResponse : BaseResponse
    {
        public List<TenantModel> Tenants { get; set; }
    }
}
