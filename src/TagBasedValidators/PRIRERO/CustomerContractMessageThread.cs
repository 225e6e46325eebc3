/*
 * Accepts every entity for this tag: IsSatisfiedby returns a new, empty ValidationResult and never
 * looks at the entity.
 */
using Selise.Ecap.Entity;
using FluentValidation;
using Selise.Ecap.TagValidator;
using DataAccess.DataRepository.SLPP;

namespace TagValidators.TagBasedValidators.PRIRERO
{
    public class CustomerContractMessageThread : ITagSpecificValidator
    {
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return new FluentValidation.Results.ValidationResult();
        }
    }

}
