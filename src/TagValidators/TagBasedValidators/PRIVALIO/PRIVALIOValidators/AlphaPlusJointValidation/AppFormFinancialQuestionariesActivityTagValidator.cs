/*
 * Validates the financial questionnaire of a joint application. A single list of free-text fields
 * covers two parties, and each field is read from the entity as a string. Every non-empty value is
 * run through the shared text-length rule. Each field that fails adds one "Maximum character
 * exceeded." failure. Nothing else is checked, so the amounts, years, percentages and net-worth
 * figures are not parsed or compared. The result holds one failure per overlong field, in list
 * order.
 */
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO.AlphaPlusJointValidation
{
    public class AppFormFinancialQuestionariesActivityTagValidator : Dalsalix.Ecap.TagValidator.ITagSpecificValidator
    {
        /// <summary>
        /// The list holds two blocks of 37 names with the same suffixes, the "First" block followed
        /// by the "Second" block, 74 fields in all. Each block covers family names, existing
        /// insurance for up to four company/year pairs, income for the current, second and third
        /// year, assets and liabilities, and one business holding. A field added for one party
        /// usually needs its counterpart in the other block.
        /// </summary>
        private readonly string[] firstPolicyHolderTextFields =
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
            "FQfinancialQuesSecondBusNetWorth"
        };

        /// <summary>
        /// The method makes one pass over the list and has no cross-field rules. For example, net
        /// worth is not checked against assets minus liabilities, and nothing compares one year
        /// with another.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var errors = new List<ValidationFailure>();
            // The fields are checked in array order, so all "First" failures come before any
            // "Second" failures in the result.
            foreach (var property in firstPolicyHolderTextFields)
            {
                // A missing property and an empty string are treated alike by the check below.
                var value = entity.GetValue<string>(property);
                // Blank fields pass. With a filled overlong company name and a blank percentage,
                // only the company name is reported.
                if (!string.IsNullOrEmpty(value) && !value.IsTextLengthValid())
                    errors.Add(new ValidationFailure(property, "Maximum character exceeded."));
            }

            // The method returns an empty error list when no filled field breaks the length rule,
            // which FluentValidation treats as valid.
            return new ValidationResult(errors);
        }
    }
}
