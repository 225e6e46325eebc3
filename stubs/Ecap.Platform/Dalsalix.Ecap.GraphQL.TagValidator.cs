// Stand-in for the platform namespace Dalsalix.Ecap.GraphQL.TagValidator (framework family DG): the validator base classes, the
// validation repository contract and the MongoDB repository contract that validators take (answered here by Ecap.Platform.InMemoryValidationStore).
using System;
using System.Linq;
using System.Linq.Expressions;
using Dalsalix.Ecap.GraphQL.Entity;
using FluentValidation;
using FluentValidation.Results;

namespace Dalsalix.Ecap.GraphQL.TagValidator
{
    public abstract class ITagSpecificValidator : AbstractValidator<EntityBase>
    {
        public abstract ValidationResult IsSatisfiedby(EntityBase entity);
    }

    public abstract class ITagSpecificValidator<T> : AbstractValidator<T>
    {
        public abstract ValidationResult IsSatisfiedby(T entity);
    }

    public interface IRepository
    {
        T GetItem<T>(Expression<Func<T, bool>> dataFilters);
    }

    public interface IValidationRepository
    {
        object GetFullItemById(string itemId, string schemaName, Type entityType);

        bool IsConnectionExists(string parentEntityName, string parentEntityId, string childEntityName, string childEntityId);

        IQueryable<T> GetItems<T>(Expression<Func<T, bool>> dataFilters);

        object GetFullItemByPropertyName(string propertyValue, string schemaName, Type entityType, string propertyName);
    }
}
