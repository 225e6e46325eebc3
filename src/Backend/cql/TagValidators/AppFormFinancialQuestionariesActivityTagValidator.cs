/*
 * Checks the financial questionnaire for length only, for two parties whose fields mirror each
 * other. Each name in the list is read from the entity through JsonHelpers as a string. Any
 * non-empty value that ValidatorHelpers.IsTextLengthValid rejects becomes one ValidationFailure
 * keyed by that name. Amount, percentage, asset and net-worth fields sit in the same list, so they
 * are tested only as text of some length, not as numbers.
 */
using FluentValidation.Results;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using System.Collections.Generic;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class AppFormFinancialQuestionariesActivityTagValidator : ITagSpecificValidator
    {
        /// <summary>
        /// The first half holds the First-prefixed fields and the second half the Second-prefixed
        /// ones, and the two halves pair up entry for entry in the same order. A field is validated
        /// just by listing its name here, and the order of this list is the order failures appear
        /// in the result.
        /// </summary>
        private readonly string[] firstPolicyHolderTextFields = new string[]
        {
            "FQfinancialQuesFirstFamilyName",
            "FQfinancialQuesFirstFamilyName2",
            "FQfinancialQuesFirstAmount",
            "FQfinancialQuesFirstExistingInsuranceCompanyOne",
            "FQfinancialQuesFirstExistingInsuranceYearOne",
            "FQfinancialQuesFirstExistingInsuranceCompanyTwo",
            "FQfinancialQuesFirstExistingInsuranceYearTwo",
            "FQfinancialQuesFirstExistingInsuranceCompanyTwo2",
            "FQfinancialQuesFirstExistingInsuranceYearTwo2",
            "FQfinancialQuesFirstExistingInsuranceCompanyTwo3",
            "FQfinancialQuesFirstExistingInsuranceYearTwo3",
            "FQfinancialQuesFirstCurrentYearCompanyName",
            "FQfinancialQuesFirstCurrentYearNatureofBus",
            "FQfinancialQuesFirstCurrentYearOccupation",
            "FQfinancialQuesFirstCurrentYearBasicIncomeAmount",
            "FQfinancialQuesFirstCurrentYearAdditionalIncomeAmount",
            "FQfinancialQuesFirstsecondYearCompanyName",
            "FQfinancialQuesFirstsecondYearNatureofBus",
            "FQfinancialQuesFirstsecondYearOccupation",
            "FQfinancialQuesFirstsecondYearBasicIncomeAmount",
            "FQfinancialQuesFirstsecondYearAdditionalIncomeAmount",
            "FQfinancialQuesFirstthirdYearCompanyName",
            "FQfinancialQuesFirstthirdYearNatureofBus",
            "FQfinancialQuesFirstthirdYearOccupation",
            "FQfinancialQuesFirstthirdYearBasicIncomeAmount",
            "FQfinancialQuesFirstthirdYearAdditionalIncomeAmount",
            "FQfinancialQuesFirstUnearnedIncomeAmount",
            "FQfinancialQuesFirstSourceAmount",
            "FQfinancialQuesFirstTotalAssets",
            "FQfinancialQuesFirstTotalLiabilities",
            "FQfinancialQuesFirstNetWorth",
            "FQfinancialQuesFirstBusCompanyName",
            "FQfinancialQuesFirstBusNatureOf",
            "FQfinancialQuesFirstBusPercentage",
            "FQfinancialQuesFirstBusTotalAssets",
            "FQfinancialQuesFirstBusTotalLiabilities",
            "FQfinancialQuesFirstBusNetWorth",
            "FQfinancialQuesSecondFamilyName",
            "FQfinancialQuesSecondFamilyName2",
            "FQfinancialQuesSecondAmount",
            "FQfinancialQuesSecondExistingInsuranceCompanyOne",
            "FQfinancialQuesSecondExistingInsuranceYearOne",
            "FQfinancialQuesSecondExistingInsuranceCompanyTwo",
            "FQfinancialQuesSecondExistingInsuranceYearTwo",
            "FQfinancialQuesSecondExistingInsuranceCompanyTwo2",
            "FQfinancialQuesSecondExistingInsuranceYearTwo2",
            "FQfinancialQuesSecondExistingInsuranceCompanyTwo3",
            "FQfinancialQuesSecondExistingInsuranceYearTwo3",
            "FQfinancialQuesSecondCurrentYearCompanyName",
            "FQfinancialQuesSecondCurrentYearNatureofBus",
            "FQfinancialQuesSecondCurrentYearOccupation",
            "FQfinancialQuesSecondCurrentYearBasicIncomeAmount",
            "FQfinancialQuesSecondCurrentYearAdditionalIncomeAmount",
            "FQfinancialQuesSecondsecondYearCompanyName",
            "FQfinancialQuesSecondsecondYearNatureofBus",
            "FQfinancialQuesSecondsecondYearOccupation",
            "FQfinancialQuesSecondsecondYearBasicIncomeAmount",
            "FQfinancialQuesSecondsecondYearAdditionalIncomeAmount",
            "FQfinancialQuesSecondthirdYearCompanyName",
            "FQfinancialQuesSecondthirdYearNatureofBus",
            "FQfinancialQuesSecondthirdYearOccupation",
            "FQfinancialQuesSecondthirdYearBasicIncomeAmount",
            "FQfinancialQuesSecondthirdYearAdditionalIncomeAmount",
            "FQfinancialQuesSecondUnearnedIncomeAmount",
            "FQfinancialQuesSecondSourceAmount",
            "FQfinancialQuesSecondTotalAssets",
            "FQfinancialQuesSecondTotalLiabilities",
            "FQfinancialQuesSecondNetWorth",
            "FQfinancialQuesSecondBusCompanyName",
            "FQfinancialQuesSecondBusNatureOf",
            "FQfinancialQuesSecondBusPercentage",
            "FQfinancialQuesSecondBusTotalAssets",
            "FQfinancialQuesSecondBusTotalLiabilities",
            "FQfinancialQuesSecondBusNetWorth",
        };

        /// <summary>
        /// Makes one pass over the list with no early exit, so a single call reports every
        /// over-long field. It returns an empty result when each value is null, empty or within the
        /// limit.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var errors = new List<ValidationFailure>();

            foreach (var item in firstPolicyHolderTextFields)
            {
                // Values are read as strings, so numeric answers such as amounts are measured by
                // the length of their text, not by their size.
                var value = JsonHelpers.GetValue<string>(entity, item);
                // The empty check runs first, so blank answers never reach the length test and
                // never fail.
                if (!string.IsNullOrEmpty(value) &&
                    !ValidatorHelpers.IsTextLengthValid(value))
                {
                    // Every failure shares this message and differs only by the property name it
                    // carries.
                    errors.Add(new ValidationFailure(item, "Maximum character exceeded."));
                }
            }

            // IsValid on the returned result is true exactly when no failure was added.
            return new ValidationResult(errors);
        }
    }
}
