using Newtonsoft.Json;
using Selise.Ecap.GraphQL.Entity;

namespace TagValidators.MigratedFromWorkflow
{
    // The same reading of a form field for the workflow forms of family SG, whose entity is Selise.Ecap.GraphQL.Entity.EntityBase.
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
