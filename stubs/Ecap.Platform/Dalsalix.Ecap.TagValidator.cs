// Stand-in for the platform namespace Dalsalix.Ecap.TagValidator (framework family D): the validator base classes and
// the validation repository contract (answered here by Ecap.Platform.InMemoryValidationStore).
using System;
using Dalsalix.Ecap.Entity;
using FluentValidation;
using FluentValidation.Results;

namespace Dalsalix.Ecap.TagValidator
{
    public abstract class ITagSpecificValidator : AbstractValidator<EntityBase>
    {
        public abstract ValidationResult IsSatisfiedby(EntityBase entity);
    }

    public abstract class ITagSpecificValidator<T> : AbstractValidator<T>
    {
        public abstract ValidationResult IsSatisfiedby(T entity);
    }

    public interface IValidationRepository
    {
        object GetFullItemById(string itemId, string schemaName, Type entityType);

        bool IsConnectionExists(string parentEntityName, string parentEntityId, string childEntityName, string childEntityId);

        bool IsConnectionWithTagsExists(string parentEntityName, string parentEntityId, string childEntityName, string childEntityId, string[] tags);

        object GetParent(string childEntityName, string childEntityId, string parentEntityName, string[] tags, Type type);

        bool HasAParent(string childEntityName, string childEntityId, string parentEntityName, string[] tags);

        bool HasAChild(string parentEntityName, string parentEntityId, string childEntityName, string[] tags);

        object GetFullItemByPropertyName(string propertyValue, string schemaName, Type entityType, string propertyName);
    }
}
