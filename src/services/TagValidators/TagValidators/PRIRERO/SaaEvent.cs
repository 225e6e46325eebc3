/*
 * Validator for events that adds no rules; IsSatisfiedby hands back a new ValidationResult with no
 * errors for whatever entity it receives.
 */
namespace TagValidators.TagBasedValidators.PRIRERO
{
    using Selise.Ecap.Entity;
    using Selise.Ecap.Entity.ManipulatedFields;
    using Selise.Ecap.Infrastructure;
    using Selise.Ecap.TagValidator;

    public class SaaEvent : ITagSpecificValidator
    {

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return new FluentValidation.Results.ValidationResult();
        }


    }
}
