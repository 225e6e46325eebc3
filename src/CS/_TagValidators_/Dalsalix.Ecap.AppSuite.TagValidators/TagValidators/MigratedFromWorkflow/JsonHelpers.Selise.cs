using System;
using Newtonsoft.Json;
using Selise.Ecap.Entity;

namespace TagValidators.MigratedFromWorkflow
{
    // The form-field reader for the workflow forms of family S, whose entity is Selise.Ecap.Entity.EntityBase.
    public partial class JsonHelpers
    {
        public static T GetValue<T>(EntityBase entity, string propertyName)
        {
            propertyName = propertyName?.Trim();

            string jsonString = JsonConvert.SerializeObject(entity);

            if (string.IsNullOrWhiteSpace(jsonString))
            {
                return default (T);
            }

            var property = entity.GetType().GetProperty(propertyName);

            if (property == null)
                return default (T);

            dynamic propValue = property.GetValue(entity);

            if (typeof (T) == typeof(string))
            {
                return propValue == null ? default(T) : (T)propValue.ToString();
            }
            else
            {
                return propValue == null ? default(T) : (T)propValue;
            }
        }
    }
}
