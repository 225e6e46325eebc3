/*
 * Adds no rules; IsSatisfiedby returns a new, error-free ValidationResult for any entity it is
 * given.
 */
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
namespace TagValidators.TagBasedValidators.PRIRERO
{
    public class SaaMarketUpdate : ITagSpecificValidator
    {

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return new FluentValidation.Results.ValidationResult();
        }

    }
}
