/*
 * Reads a public property by name through reflection and returns it as T, or default(T) when the
 * property is missing or its value is null. The entity is also serialized with Json.NET, and the
 * call ends early only if that text is empty or whitespace.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.MigratedFromWorkflow
{
    public class JsonHelpers
    {
        public static T GetValue<T>(object entity, string propertyName)
        {
            propertyName = propertyName?.Trim();

            string jsonString = JsonConvert.SerializeObject(entity);

            if (string.IsNullOrWhiteSpace(jsonString))
            {
                return default (T);
            }

            // GetProperty matches the name case-sensitively and throws ArgumentNullException when
            // the name is null.
            var property = entity.GetType().GetProperty(propertyName);

            if (property == null)
                return default (T);

            dynamic propValue = property.GetValue(entity);

            // For string targets any value is converted with ToString, so an int 42 becomes "42";
            // other targets use a dynamic cast, which throws at runtime if the value does not
            // convert.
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
