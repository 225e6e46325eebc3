// Stand-in for the platform namespace Dalsalix.Zalvalor.GraphQL.Entity (framework family ZG): the entity base class
// and the connection entity, with only the members the built validators, the store and the host use.
namespace Dalsalix.Zalvalor.GraphQL.Entity
{
    public class EntityBase
    {
        public string ItemId { get; set; }

        public string[] Tags { get; set; }
    }

    public class Connection : EntityBase
    {
        public string ParentEntityName { get; set; }

        public string ParentEntityID { get; set; }

        public string ChildEntityName { get; set; }

        public string ChildEntityID { get; set; }
    }
}
