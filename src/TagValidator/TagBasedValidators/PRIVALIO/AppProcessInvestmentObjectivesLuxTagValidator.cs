using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class AppProcessInvestmentObjectivesLuxTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> result = new List<ValidationFailure>();
            
            string OIObjectInvestment = JsonHelpers.GetValue<string>(entity, "OIObjectInvestment");
            string OIObjectInvestmentOtherValue = JsonHelpers.GetValue<string>(entity, "OIObjectInvestmentOtherValue");
            string OIInvestmentRestrictions = JsonHelpers.GetValue<string>(entity, "OIInvestmentRestrictions");
            string OIInvestmentRestrictionsOtherValue = JsonHelpers.GetValue<string>(entity, "OIInvestmentRestrictionsOtherValue");
            string OIInvestmentHorizon = JsonHelpers.GetValue<string>(entity, "OIInvestmentHorizon");
            string OIRiskTolerance = JsonHelpers.GetValue<string>(entity, "OIRiskTolerance");
            string OIMaximumRealisedLoss = JsonHelpers.GetValue<string>(entity, "OIMaximumRealisedLoss");
            string OIPolicyholderReact = JsonHelpers.GetValue<string>(entity, "OIPolicyholderReact");

            if (string.IsNullOrEmpty(OIObjectInvestment) || !ValidatorHelpers.IsTextLengthValid(OIObjectInvestment))
            {
                result.Add(new ValidationFailure("OIObjectInvestment", "Validation failed."));
            }
            // The comparison is exact and case-sensitive, so "other" or "OTHER " does not trigger
            // the follow-up. A null or empty parent has already failed above and cannot equal
            // OTHER, so its follow-up is not checked in that case.
            if (OIObjectInvestment == "OTHER")
            {
                if (string.IsNullOrEmpty(OIObjectInvestmentOtherValue) || !ValidatorHelpers.IsTextLengthValid(OIObjectInvestmentOtherValue))
                {
                    result.Add(new ValidationFailure("OIObjectInvestmentOtherValue", "Validation failed."));
                }
            }
            if (string.IsNullOrEmpty(OIInvestmentRestrictions) || !ValidatorHelpers.IsTextLengthValid(OIInvestmentRestrictions))
            {
                result.Add(new ValidationFailure("OIInvestmentRestrictions", "Validation failed."));
            }
            // The same pattern applies here: only the exact value YES makes the restrictions text
            // mandatory. For any other value, OIInvestmentRestrictionsOtherValue is neither
            // required nor checked.
            if (OIInvestmentRestrictions == "YES")
            {
                if (string.IsNullOrEmpty(OIInvestmentRestrictionsOtherValue) || !ValidatorHelpers.IsTextLengthValid(OIInvestmentRestrictionsOtherValue))
                {
                    result.Add(new ValidationFailure("OIInvestmentRestrictionsOtherValue", "Validation failed."));
                }
            }
            // The remaining four fields are unconditional. For example, an entity with
            // OIObjectInvestment = OTHER and its text filled, but everything else empty, yields
            // five failures: OIInvestmentRestrictions, OIInvestmentHorizon, OIRiskTolerance,
            // OIMaximumRealisedLoss and OIPolicyholderReact.
            if (string.IsNullOrEmpty(OIInvestmentHorizon) || !ValidatorHelpers.IsTextLengthValid(OIInvestmentHorizon))
            {
                result.Add(new ValidationFailure("OIInvestmentHorizon", "Validation failed."));
            }
            if (string.IsNullOrEmpty(OIRiskTolerance) || !ValidatorHelpers.IsTextLengthValid(OIRiskTolerance))
            {
                result.Add(new ValidationFailure("OIRiskTolerance", "Validation failed."));
            }
            if (string.IsNullOrEmpty(OIMaximumRealisedLoss) || !ValidatorHelpers.IsTextLengthValid(OIMaximumRealisedLoss))
            {
                result.Add(new ValidationFailure("OIMaximumRealisedLoss", "Validation failed."));
            }
            if (string.IsNullOrEmpty(OIPolicyholderReact) || !ValidatorHelpers.IsTextLengthValid(OIPolicyholderReact))
            {
                result.Add(new ValidationFailure("OIPolicyholderReact", "Validation failed."));
            }


            // Failures appear in the order the checks run, with each parent field before its
            // follow-up.
            return new ValidationResult(result);
        }
    }
}
