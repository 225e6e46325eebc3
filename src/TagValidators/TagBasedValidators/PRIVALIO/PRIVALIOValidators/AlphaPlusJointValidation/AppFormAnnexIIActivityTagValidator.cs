/*
 * Checks the Annex II activity of an application form. Each listed intermediary, insured-person
 * and policyholder field is read as a string and run through the shared text-length rule. Every
 * failing field adds one "Maximum character exceeded." failure to the returned result.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class AppFormAnnexIIActivityTagValidator : Dalsalix.Ecap.TagValidator.ITagSpecificValidator
    {
        /// <summary>
        /// Every entry here is treated as free text, including the amounts and durations. No
        /// numeric or date parsing is done on any of them.
        /// </summary>
        private readonly string[] firstPolicyHolderTextFields =
        {
            "AnnexIIfirstIntermediary",
            "AnnexIIfirstIntermediaryReg",
            "AnnexIIfirstIntermediaryNo",
            "AnnexIIfirstIntermediaryName",
            "AnnexIIfirstIntermediaryAgent",
            "AnnexIIsecondIntermediary",
            "AnnexIIsecondIntermediaryReg",
            "AnnexIIsecondIntermediaryNo",
            "AnnexIIsecondIntermediaryName",
            "AnnexIIsecondIntermediaryAgent",
            "AnnexIIinsuredPersonNameOfInsured",
            "AnnexIIinsuredPersonHowLong",
            "AnnexIIinsuredPersonRelationship",
            "AnnexIIinsuredPersonName",
            "AnnexIIinsuredPersonEstimated",
            "AnnexIIinsuredPersonFather",
            "AnnexIIinsuredPersonMother",
            "AnnexIIinsuredPersonHouseWifeAmount",
            "AnnexIIinsuredPersonHouseWifeAnnual",
            "AnnexIIpolicyholderNameOfInsured",
            "AnnexIIpolicyholderHowLong",
            "AnnexIIpolicyholderRelationship",
            "AnnexIIpolicyholderName",
            "AnnexIIpolicyholderEstimated"
        };

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var errors = new List<ValidationFailure>();
            foreach (var property in firstPolicyHolderTextFields)
            {
                var value = entity.GetValue<string>(property);
                // Empty or absent values are skipped, so only filled-in fields can fail.
                if (!string.IsNullOrEmpty(value) && !value.IsTextLengthValid())
                    errors.Add(new ValidationFailure(property, "Maximum character exceeded."));
            }

            // All failures come back together in list order. An empty list means the activity
            // passed.
            return new ValidationResult(errors);
        }
    }
}
