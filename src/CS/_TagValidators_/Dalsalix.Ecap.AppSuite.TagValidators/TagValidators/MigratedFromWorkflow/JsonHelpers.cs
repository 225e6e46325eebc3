using System;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow
{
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

        // The same for the schema entities of framework family DG (Dalsalix.Ecap.GraphQL.Entity), whose workflow forms read their fields so.
        public static T GetValue<T>(Dalsalix.Ecap.GraphQL.Entity.EntityBase entity, string propertyName)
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
