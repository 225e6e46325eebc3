/*
 * Requires that at least one of the two boolean entity values POIRetirement and POIAccrual be
 * true; when both are false the returned result carries a single failure, otherwise it is empty
 * and therefore valid.
 */
using FluentValidation;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;
namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwInsurncePurposeTagValidator : Selise.Ecap.TagValidator.ITagSpecificValidator
    {
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Selise.Ecap.Entity.EntityBase entity)
        {
            System.Collections.Generic.List<FluentValidation.Results.ValidationFailure> errors = new System.Collections.Generic.List<FluentValidation.Results.ValidationFailure>();
            var POIRetirement = JsonHelpers.GetValue<bool>(entity, "POIRetirement");
            var POIAccrual  = JsonHelpers.GetValue<bool>(entity, "POIAccrual");
            // Both names are joined into one property key, so the pair reports a single error
            // rather than one per field.
            if(!POIRetirement && !POIAccrual){errors.Add(new FluentValidation.Results.ValidationFailure("POIRetirementPOIAccrual", "Validation failed."));}
            return new FluentValidation.Results.ValidationResult(errors);
        }
    }
}
