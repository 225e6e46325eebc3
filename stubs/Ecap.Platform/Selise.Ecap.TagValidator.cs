// Stand-in for the platform namespace Selise.Ecap.TagValidator (framework family S): the validator base classes, the
// attribute that names a validator's tag, and the validation repository contract (answered here by
// Ecap.Platform.InMemoryValidationStore).
using System;
using System.Collections.Generic;
using Selise.Ecap.Entity;
using FluentValidation;
using FluentValidation.Results;

namespace Selise.Ecap.TagValidator
{
    public abstract class ITagSpecificValidator : AbstractValidator<EntityBase>
    {
        public abstract ValidationResult IsSatisfiedby(EntityBase entity);
    }

    public abstract class ITagSpecificValidator<T> : AbstractValidator<T>
    {
        public abstract ValidationResult IsSatisfiedby(T entity);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ValidationTagAttribute : Attribute
    {
        public ValidationTagAttribute(string tag)
        {
            Tag = tag;
        }

        public string Tag { get; }
    }

    public interface IValidationRepository
    {
        object GetFullItemById(string id, string className, Type prototype);

        object GetFullItemByPropertyName(string propertyValue, string entityName, Type type, string propertyName);

        bool IsConnectionExists(string parentTypeName, string parentId, string childTypeName, string childId);

        bool IsConnectionWithTagsExists(string parentEntityName, string parentEntityId, string childEntityName, string childEntityId, params string[] tags);

        bool HasAParent(string childEntityName, string childEntityId, string parentEntityName, string[] tags);

        IEnumerable<object> GetChildren(string parentEntityName, string parentEntityId, string childEntityName, string[] tags, Type type);
    }
}
