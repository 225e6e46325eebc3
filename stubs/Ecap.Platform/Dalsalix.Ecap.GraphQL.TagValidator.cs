// Stand-in for the platform namespace Dalsalix.Ecap.GraphQL.TagValidator (framework family DG): the validator base classes and the
// MongoDB repository contract that validators take (answered here by Ecap.Platform.InMemoryValidationStore).
using System;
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
}
