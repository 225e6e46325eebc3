// Stand-in for the platform namespace Selise.Ecap.GraphQL.TagValidator (framework family SG): the validator base classes
// and the validation repository contract (answered here by Ecap.Platform.InMemoryValidationStore).
using System;
using System.Linq;
using System.Linq.Expressions;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.GraphQL.Entity;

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
        object GetFullItemById(string itemId, string entityName, Type type);

        T GetFullItemById<T>(string itemId, string entityName);

        bool IsConnectionExists(string parentEntityName, string parentEntityId, string childEntityName, string childEntityId);

        bool IsConnectionWithTagsExists(string parentEntityName, string parentEntityId, string childEntityName, string childEntityId, string[] tags);

        bool HasAParent(string childEntityName, string childEntityId, string parentEntityName, string[] tags);

        IQueryable<T> GetItems<T>(Expression<Func<T, bool>> dataFilters);
    }
}
