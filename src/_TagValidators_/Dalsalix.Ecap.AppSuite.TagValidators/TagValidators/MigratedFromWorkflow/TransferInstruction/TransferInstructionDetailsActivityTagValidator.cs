/*
 * Checks a fixed list of bank-detail properties on an entity and reports one failure for each
 * whose string value exceeds 250 characters. Each value is read by name through
 * JsonHelpers.GetValue, and a missing, null or empty property adds no failure.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.MigratedFromWorkflow.TransferInstruction
{
    public class TransferInstructionDetailsActivityTagValidator : ITagSpecificValidator
    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var failures = new List<ValidationFailure>();

            foreach (var field in textFields)
            {
                // GetValue returns null when the entity lacks the property, so names absent from a
                // given entity type are skipped.
                var value = JsonHelpers.GetValue<string>(entity, field);
                if (!string.IsNullOrEmpty(value) && !ValidatorHelpers.IsTextLengthValid(value))
                {
                    // The failure is keyed by the property name taken from the list.
                    failures.Add(new ValidationFailure(field, "Maximum character exceeded."));
                }
            }

            return new ValidationResult(failures);
        }

        /// <summary>
        /// Names must match the entity's property names exactly, including case, because the
        /// reflection lookup in GetValue is case-sensitive.
        /// </summary>
        private readonly string[] textFields = new[] {
            "DebitBankAccountHolderName",
            "DebitBankOrBranchName",
            "DebitBankIBan",
            "DebitBankSwiftCode",
            "CreditBankAccountHolderName",
            "CreditBankOrBranchName",
            "CreditBankIban",
            "CreditBankSwiftCode"
        };
    }
}
