// Stand-in for the platform namespace Dalsalix.Zalvalor.GraphQL.TagValidator (framework family ZG): the validator base classes.
using Dalsalix.Zalvalor.GraphQL.Entity;
using FluentValidation;
using FluentValidation.Results;

namespace Dalsalix.Zalvalor.GraphQL.TagValidator
{
    public abstract class ITagSpecificValidator : AbstractValidator<EntityBase>
    {
        public abstract ValidationResult IsSatisfiedby(EntityBase entity);
    }

    public abstract class ITagSpecificValidator<T> : AbstractValidator<T>
    {
        public abstract ValidationResult IsSatisfiedby(T entity);
    }
}
