// Stand-in for the platform namespace Dalsalix.Ecap.TagValidator (framework family D): the validator base classes.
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
}
