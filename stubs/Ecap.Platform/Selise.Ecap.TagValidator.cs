// Stand-in for the platform namespace Selise.Ecap.TagValidator (framework family S): the validator base classes and
// the attribute that names a validator's tag.
using System;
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
}
