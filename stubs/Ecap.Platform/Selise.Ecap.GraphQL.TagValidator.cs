// Stand-in for the platform namespace Selise.Ecap.GraphQL.TagValidator (framework family SG): the validator base classes
// and the validation repository contract (answered here by Ecap.Platform.InMemoryValidationStore).
using Selise.Ecap.GraphQL.Entity;
using FluentValidation;
using FluentValidation.Results;

namespace Selise.Ecap.GraphQL.TagValidator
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
        T GetFullItemById<T>(string itemId, string entityName);

        bool IsConnectionExists(string parentEntityName, string parentEntityId, string childEntityName, string childEntityId);
    }
}
