// Stand-in for the platform namespace Dalsalix.Zalvalor.TagValidator (framework family Z): the validator base classes.
using Dalsalix.Zalvalor.Entity;
using FluentValidation;
using FluentValidation.Results;

namespace Dalsalix.Zalvalor.TagValidator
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
