// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.Delta: its entity classes,
// with only the properties the built validators read or write.
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.Delta
{
    public class ItemMaster : EntityBase
    {
        public string ArticleId { get; set; }
    }
}
