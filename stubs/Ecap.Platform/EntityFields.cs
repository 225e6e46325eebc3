// The stand-in entities' field reader: EntityBase.GetValue<T>(name) of each family reads the property of that name from
// the entity's runtime type (schema-defined entities carry their fields as properties).
using System;

namespace Ecap.Platform
{
    internal static class EntityFields
    {
        public static T Read<T>(object entity, string propertyName)
        {
            var property = entity.GetType().GetProperty(propertyName?.Trim() ?? string.Empty);
            var value = property?.GetValue(entity);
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
}
