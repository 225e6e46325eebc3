/*
 * Limits the lengths of a Person's name and phone fields: the constructor registers the length
 * rules and IsSatisfiedby runs them on a typed Person.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators
{
    public class PersonTagValidator : ITagSpecificValidator<Person>
    {

        public PersonTagValidator()
        {
            // MaximumLength counts characters and lets null through, so an unset field passes
            // while a 51-character FirstName fails.
            RuleFor(p => p.FirstName).MaximumLength(50).WithMessage("Maximum character limit is 50");
            RuleFor(p => p.LastName).MaximumLength(50).WithMessage("Maximum character limit is 50");
            RuleFor(p => p.DisplayName).MaximumLength(100).WithMessage("Maximum character limit is 100");
            RuleFor(p => p.PhoneNumber).MaximumLength(15).WithMessage("Maximum character limit is 15");
        }
        public override ValidationResult IsSatisfiedby(Person entity)
        {
            return Validate(entity);
        }
    }
}
