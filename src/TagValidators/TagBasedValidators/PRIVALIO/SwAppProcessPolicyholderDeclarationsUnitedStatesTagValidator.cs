/*
 * Checks the United States person declaration with two independent rules. The declaration string
 * must be exactly "YES" or "NO", and the IsPolicyholderDeclarationUSPerson flag must be true. Both
 * rules are always evaluated, so a single call can return two failures.
 */
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwAppProcessPolicyholderDeclarationsUnitedStatesTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> validationFailures = new List<ValidationFailure>();

            string PolicyholderDeclarationUSPersonDeclaration = JsonHelpers.GetValue<string>(entity, "PolicyholderDeclarationUSPersonDeclaration");
            bool IsPolicyholderDeclarationUSPerson = JsonHelpers.GetValue<bool>(entity, "IsPolicyholderDeclarationUSPerson");

            List<string> YesNoList = new List<string> { "YES", "NO" };

            // The match is case-sensitive, so "Yes" or a null value fails.
            if (!YesNoList.Contains(PolicyholderDeclarationUSPersonDeclaration))
            {
                validationFailures.Add(new ValidationFailure("PolicyholderDeclarationUSPersonDeclaration", "Validation failed."));
            }
            // This fails whenever the flag is false, whatever the declaration string says. For
            // example, "NO" with the flag true passes both checks.
            if (!(IsPolicyholderDeclarationUSPerson))
            {
                validationFailures.Add(new ValidationFailure("IsPolicyholderDeclarationUSPerson", "Validation failed."));
            }


            return new ValidationResult(validationFailures);
        }

    }
}
