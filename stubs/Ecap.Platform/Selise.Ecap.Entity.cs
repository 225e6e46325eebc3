// Stand-in for the platform namespace Selise.Ecap.Entity (framework family S): the entity base class and the
// connection entity, with only the members the built validators, the store and the host use.
using System;
using System.Collections.Generic;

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
            var property = GetType().GetProperty(propertyName?.Trim() ?? string.Empty);
            var value = property?.GetValue(this);
            if (value == null)
            {
                return default(T);
            }
            if (value is T typed)
            {
                return typed;
            }
            var target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)Convert.ChangeType(value, target);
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
