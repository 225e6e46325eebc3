// Stand-in for the platform namespace Selise.Ecap.Entity (framework family S): the entity base class and the
// connection entity, with only the members the built validators, the store and the host use.

namespace Selise.Ecap.Entity
{
    public class EntityBase
    {
        public string ItemId { get; set; }

        public string CreatedBy { get; set; }

        public string[] Tags { get; set; }

        // Reads the property of that name from the entity's runtime type (schema-defined entities carry their fields as properties).
        public T GetValue<T>(string propertyName)
        {
            return global::Ecap.Platform.EntityFields.Read<T>(this, propertyName);
        }
    }

    public class Connection : EntityBase
    {
        public string ParentEntityName { get; set; }

        public string ParentEntityID { get; set; }

        public string ChildEntityName { get; set; }

        public string ChildEntityID { get; set; }

        public string[] EmbededInfo { get; set; }
    }
}
