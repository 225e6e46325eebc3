/*
 * Accepts any entity unconditionally, ignoring its contents and returning a result with no errors.
 */
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.Rentador
{
    public class GCBase : ITagSpecificValidator
    {
        public GCBase() { }

        public override ValidationResult IsSatisfiedby(IEntity entity)
        {
            // FluentValidation reports IsValid as true when Errors is empty, so callers see
            // success.
            return new ValidationResult();
        }
    }
}
