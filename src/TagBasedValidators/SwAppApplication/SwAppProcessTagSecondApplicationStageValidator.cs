/*
 * Checks one entity's answers about the policyholder's situation, knowledge and wealth, and
 * returns every failure together. SLProvideInformationRegarding acts as a gate: it must be exactly
 * "YES" or "NO", and only an exact "YES" turns on every later check. Each later check reads a
 * value by key with JsonHelpers.GetValue and tests it in one of two ways: against a fixed list of
 * codes, or, for free text, for being non-empty and passing ValidatorHelpers.IsTextLengthValid. A
 * failing check adds a ValidationFailure keyed by the field name. Several text fields are required
 * only when a related flag or choice selects them, and some flag groups need at least one flag
 * set.
 */
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using System.Collections.Generic;
using System.Linq;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SwAppProcessEvbeRoTagValidator : ITagSpecificValidator
    {

        /// <summary>
        /// The blocks run in a fixed order, but each one reads only the values extracted up front
        /// and only appends to errors. Reordering blocks changes the order of failures in the
        /// result, not which failures appear.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // The list is created fresh for each entity. When nothing fails, the returned
            // ValidationResult has IsValid true.
            var errors = new List<ValidationFailure>();

            #region Values

            // Each key string is also the property name on the failure it may produce. Changing a
            // key therefore changes both what is looked up and what is reported.
            var SLProvideInformationRegarding = JsonHelpers.GetValue<string>(entity, "SLProvideInformationRegarding");
            var SLProvisionGuaranteed = JsonHelpers.GetValue<string>(entity, "SLProvisionGuaranteed");
            var SLSLReceiveadditionalBenefit = JsonHelpers.GetValue<string>(entity, "SLSLReceiveadditionalBenefit");
            var SLAssessProportion = JsonHelpers.GetValue<string>(entity, "SLAssessProportion");
            var SLWithdrawalsType = JsonHelpers.GetValue<string>(entity, "SLWithdrawalsType");
            var SLWithdrawalsTypePerYear = JsonHelpers.GetValue<string>(entity, "SLWithdrawalsTypePerYear");
            var SLExistingInsuranceCover = JsonHelpers.GetValue<string>(entity, "SLExistingInsuranceCover");
            var SLExistingInsuranceCoverValue = JsonHelpers.GetValue<string>(entity, "SLExistingInsuranceCoverValue");

            var SLLevelOfEducationUniversity = JsonHelpers.GetValue<bool>(entity, "SLLevelOfEducationUniversity");
            var SLLevelOfEducationHigher = JsonHelpers.GetValue<bool>(entity, "SLLevelOfEducationHigher");
            var SLLevelOfEducationSecondary = JsonHelpers.GetValue<bool>(entity, "SLLevelOfEducationSecondary");
            var SLLevelOfEducationProfessional = JsonHelpers.GetValue<bool>(entity, "SLLevelOfEducationProfessional");
            var SLLevelOfEducationOther = JsonHelpers.GetValue<bool>(entity, "SLLevelOfEducationOther");
            var SLLevelOfEducationOtherValue = JsonHelpers.GetValue<string>(entity, "SLLevelOfEducationOtherValue");
            var SLSpecificKnowledgeFinance = JsonHelpers.GetValue<string>(entity, "SLSpecificKnowledgeFinance");
            var SLPolicyholderWorksinFinancial = JsonHelpers.GetValue<string>(entity, "SLPolicyholderWorksinFinancial");
            var IsSLEconomicFinancialMatters = JsonHelpers.GetValue<bool>(entity, "IsSLEconomicFinancialMatters");
            var SLEconomicFinancialMattersRegularly = JsonHelpers.GetValue<bool>(entity, "SLEconomicFinancialMattersRegularly");
            var SLEconomicFinancialMattersActively = JsonHelpers.GetValue<bool>(entity, "SLEconomicFinancialMattersActively");
            var SLEconomicFinancialMattersFollows = JsonHelpers.GetValue<bool>(entity, "SLEconomicFinancialMattersFollows");
            var SLMoneyMarket = JsonHelpers.GetValue<string>(entity, "SLMoneyMarket");
            var SLFixedIncome = JsonHelpers.GetValue<string>(entity, "SLFixedIncome");
            var SLEquities = JsonHelpers.GetValue<string>(entity, "SLEquities");
            var SLMutualFunds = JsonHelpers.GetValue<string>(entity, "SLMutualFunds");
            var SLForeignExchange = JsonHelpers.GetValue<string>(entity, "SLForeignExchange");
            var SLCommodities = JsonHelpers.GetValue<string>(entity, "SLCommodities");
            var SLHedgeFunds = JsonHelpers.GetValue<string>(entity, "SLHedgeFunds");
            var SLPrivateEquityFunds = JsonHelpers.GetValue<string>(entity, "SLPrivateEquityFunds");
            var SLStructuredProducts = JsonHelpers.GetValue<string>(entity, "SLStructuredProducts");
            var SLDerivatives = JsonHelpers.GetValue<string>(entity, "SLDerivatives");

            var SLMoneyMarketExp = JsonHelpers.GetValue<string>(entity, "SLMoneyMarketExp");
            var SLFixedIncomeExp = JsonHelpers.GetValue<string>(entity, "SLFixedIncomeExp");
            var SLEquitiesExp = JsonHelpers.GetValue<string>(entity, "SLEquitiesExp");
            var SLMutualFundsExp = JsonHelpers.GetValue<string>(entity, "SLMutualFundsExp");
            var SLForeignExchangeExp = JsonHelpers.GetValue<string>(entity, "SLForeignExchangeExp");
            var SLCommoditiesExp = JsonHelpers.GetValue<string>(entity, "SLCommoditiesExp");
            var SLHedgeFundsExp = JsonHelpers.GetValue<string>(entity, "SLHedgeFundsExp");
            var SLPrivateEquityFundsExp = JsonHelpers.GetValue<string>(entity, "SLPrivateEquityFundsExp");
            var SLStructuredProductsExp = JsonHelpers.GetValue<string>(entity, "SLStructuredProductsExp");
            var SLDerivativesExp = JsonHelpers.GetValue<string>(entity, "SLDerivativesExp");

            // One of these three flags must be true (checked at the "Select at least one" block).
            // Each true flag makes its paired text required, and the other-assets flag requires
            // both a name and a value.
            var SLLiquidAssets = JsonHelpers.GetValue<bool>(entity, "SLLiquidAssets");
            var SLLiquidAssetsValue = JsonHelpers.GetValue<string>(entity, "SLLiquidAssetsValue");
            var SLInvestmentAssets = JsonHelpers.GetValue<bool>(entity, "SLInvestmentAssets");
            var SLInvestmentAssetsValue = JsonHelpers.GetValue<string>(entity, "SLInvestmentAssetsValue");
            var SLOtherAssets = JsonHelpers.GetValue<bool>(entity, "SLOtherAssets");
            var SLOtherAssetsName = JsonHelpers.GetValue<string>(entity, "SLOtherAssetsName");
            var SLOtherAssetsValue = JsonHelpers.GetValue<string>(entity, "SLOtherAssetsValue");

            var SLLiquidBankableAssets = JsonHelpers.GetValue<string>(entity, "SLLiquidBankableAssets");
            var SLOwnRealEstate = JsonHelpers.GetValue<string>(entity, "SLOwnRealEstate");
            // One of these three flags must be true. The real-estate flag requires
            // SLRealEstateValue and the owns-several flag requires SLOwnRealEstateValue.
            // IsSLTotalEstateSecurities alone satisfies the group without requiring any text.
            var IsSLTotalEstateSecurities = JsonHelpers.GetValue<bool>(entity, "IsSLTotalEstateSecurities");
            var SLTotalEstateSecuritiesYesRealEstate = JsonHelpers.GetValue<bool>(entity, "SLTotalEstateSecuritiesYesRealEstate");
            var SLRealEstateValue = JsonHelpers.GetValue<string>(entity, "SLRealEstateValue");
            var SLTotalEstateSecuritiesYesOwnsSeveral = JsonHelpers.GetValue<bool>(entity, "SLTotalEstateSecuritiesYesOwnsSeveral");
            var SLOwnRealEstateValue = JsonHelpers.GetValue<string>(entity, "SLOwnRealEstateValue");
            var SLRegularNetMonthlyIncome = JsonHelpers.GetValue<string>(entity, "SLRegularNetMonthlyIncome");
            var SLPrimarySource = JsonHelpers.GetValue<string>(entity, "SLPrimarySource");
            var SLPrimarySourceOtherValue = JsonHelpers.GetValue<string>(entity, "SLPrimarySourceOtherValue");
            var SLDisposableMonthlyIncome = JsonHelpers.GetValue<string>(entity, "SLDisposableMonthlyIncome");
            var SLAssessSecurity = JsonHelpers.GetValue<string>(entity, "SLAssessSecurity");
            var SLAmountLiabilities = JsonHelpers.GetValue<string>(entity, "SLAmountLiabilities");

            #endregion

            #region Validation_lists
            // Each yes/no style answer is checked against one list with its own casing.
            // SLProvideInformationRegarding, SLSpecificKnowledgeFinance and
            // SLPolicyholderWorksinFinancial use "YES"/"NO". SLExistingInsuranceCover uses
            // "Yes"/"No", and SLWithdrawalsType uses "Yes"/"No"/"Maybe". Contains is exact and
            // case-sensitive, so "yes" fails each of them.
            var YES_NO_List = new List<string> { "YES", "NO" };
            var YES_NO_List1 = new List<string> { "Yes", "No" };
            var YES_NO_List2 = new List<string> { "yes", "no" };
            var YES_NO_Maybe_List = new List<string> { "Yes", "No", "Maybe" };

            var SLProvisionGuaranteed_List = new List<string> { "INSUFFICIENT", "SUFFICIENT", "MORE_THAN_SUFFICIENT" };
            var SLSLReceiveadditionalBenefit_List = new List<string> { "DEATH", "ACCIDENTAL_DEATH_COVER", "DISABILITY", "NO_ADDITIONAL_BENEFITS" };
            var SLAssessProportion_List = new List<string> { "PRIMARY_AMOUNT", "DISABILITY", "MODERATE_AMOUNT", "NO_ADDITIONAL_BENEFITS" };
            // Important_List checks the ten knowledge fields per asset class. Important2_List adds
            // PROFESSIONAL_INVESTOR and is used only for the ten matching "Exp" fields, so that
            // code passes only there.
            var Important_List = new List<string> { "NONE", "SOME", "SIGNIFICANT" };
            var Important2_List = new List<string> { "NONE", "SOME", "SIGNIFICANT", "PROFESSIONAL_INVESTOR" };
            var SLLiquidBankableAssets_List = new List<string> { "LESS_THAN_40", "40_TO_70", "GREATER_THAN_70" };
            var SLOwnRealEstate_List = new List<string> { "LESS_THAN_500000", "500000_TO_1250000", "1250000_TO_2500000", "GREATER_THAN_2500000" };
            // This bucket list validates both SLRegularNetMonthlyIncome and
            // SLDisposableMonthlyIncome, so both fields accept the same four codes.
            var SLRegularNetMonthlyIncome_List = new List<string> { "LESS_THAN_10000", "10000_TO_15000", "15000_TO_20000", "GREATER_THAN_20000" };
            var SLPrimarySource_List = new List<string> { "SALARY", "CAPITAL_INVESTMENT_INCOME", "INCOME_FROM_BUSINESS", "OTHER" };
            var SLAssessSecurity_List = new List<string> { "SHORT_TERM_CERTAINTY", "SECURE_INCOME_WITH_LOW_VOLATILITY", "LONG_TERM_SECURED_INCOME" };
            var SLAmountLiabilities_List = new List<string> { "COMPARED_TO_TOTAL_WEALTH", "THE_POLICYHOLDER_HAS_LIABILITIES", "COMPARED_TO_TOTAL_WEALTH_POLICYHOLDER" };
            #endregion

            #region Validation

            // The gate is checked on its own, before everything else. A value such as "yes" or
            // null fails here, and because every later block needs exactly "YES", it is then the
            // only failure reported. "NO" passes and also skips all later blocks, so an entity
            // answering "NO" is valid whatever its other fields hold.
            if (!YES_NO_List.Contains(SLProvideInformationRegarding))
            {
                errors.Add(new ValidationFailure("SLProvideInformationRegarding", "Validation failed."));
            }

            // A null or empty gate already fails the equality test inside, so each block of this
            // shape runs exactly when the gate is "YES". The same pair of tests is repeated in
            // every block below.
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!SLProvisionGuaranteed_List.Contains(SLProvisionGuaranteed))
                    {
                        errors.Add(new ValidationFailure("SLProvisionGuaranteed", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    // When none of the three asset flags is set, one failure is added whose
                    // property name lists all three fields, rather than one failure per field.
                    if (!(SLLiquidAssets || SLInvestmentAssets || SLOtherAssets))
                    {
                        errors.Add(new ValidationFailure("SLLiquidAssets, SLInvestmentAssets, SLOtherAssets", "Validation failed, Select at least one."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")

                {
                    // Same rule for the real-estate flags: all three false gives a single combined
                    // failure carrying the "Select at least one" message.
                    if (!(IsSLTotalEstateSecurities || SLTotalEstateSecuritiesYesRealEstate || SLTotalEstateSecuritiesYesOwnsSeveral))
                    {
                        errors.Add(new ValidationFailure("IsSLTotalEstateSecurities, SLTotalEstateSecuritiesYesRealEstate, SLTotalEstateSecuritiesYesOwnsSeveral", "Validation failed, Select at least one."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!SLSLReceiveadditionalBenefit_List.Contains(SLSLReceiveadditionalBenefit))
                    {
                        errors.Add(new ValidationFailure("SLSLReceiveadditionalBenefit", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!SLAssessProportion_List.Contains(SLAssessProportion))
                    {
                        errors.Add(new ValidationFailure("SLAssessProportion", "Validation failed."));

                    }
                }
            }

            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    // SLWithdrawalsType uses the mixed-case list. "YES" fails here, and since it
                    // is not "Yes" it also skips the per-year check below.
                    if (!YES_NO_Maybe_List.Contains(SLWithdrawalsType))
                    {
                        errors.Add(new ValidationFailure("SLWithdrawalsType", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                // Per-year text is required only for "Yes". For example, "Yes" with empty text
                // adds a failure on SLWithdrawalsTypePerYear, while "No" or "Maybe" skips the text
                // entirely.
                if (SLProvideInformationRegarding == "YES" && SLWithdrawalsType == "Yes")
                {
                    if (string.IsNullOrEmpty(SLWithdrawalsTypePerYear) || !ValidatorHelpers.IsTextLengthValid(SLWithdrawalsTypePerYear))
                    {
                        errors.Add(new ValidationFailure("SLWithdrawalsTypePerYear", "Validation failed."));
                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!YES_NO_List1.Contains(SLExistingInsuranceCover))
                    {
                        errors.Add(new ValidationFailure("SLExistingInsuranceCover", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                // Matches the "Yes" casing of SLExistingInsuranceCover's list. When the cover
                // answer is invalid, only the list failure above is reported and the cover text is
                // not checked.
                if (SLProvideInformationRegarding == "YES" && SLExistingInsuranceCover == "Yes")
                {
                    if (string.IsNullOrEmpty(SLExistingInsuranceCoverValue) || !ValidatorHelpers.IsTextLengthValid(SLExistingInsuranceCoverValue))
                    {
                        errors.Add(new ValidationFailure("SLExistingInsuranceCoverValue", "Validation failed."));
                    }
                }
            }
            // Of the education flags, this check uses only the "Other" flag. When it is true,
            // SLLevelOfEducationOtherValue must be non-empty and pass the length rule, and
            // otherwise the text is ignored.
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding) && SLProvideInformationRegarding == "YES" && SLLevelOfEducationOther)
            {
                if (string.IsNullOrEmpty(SLLevelOfEducationOtherValue) || !ValidatorHelpers.IsTextLengthValid(SLLevelOfEducationOtherValue))
                {
                    errors.Add(new ValidationFailure("SLLevelOfEducationOtherValue", "Validation failed."));
                }
            }
            //financial
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!YES_NO_List.Contains(SLSpecificKnowledgeFinance))
                    {
                        errors.Add(new ValidationFailure("SLSpecificKnowledgeFinance", "Validation failed."));

                    }
                }
            }
            // SLPolicyholderWorksinFinancial is validated only when specific finance knowledge is
            // exactly "YES". "NO", or an invalid knowledge answer, leaves it unchecked.
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding) && SLProvideInformationRegarding == "YES" && SLSpecificKnowledgeFinance == "YES")
            {
                if (!YES_NO_List.Contains(SLPolicyholderWorksinFinancial))
                {
                    errors.Add(new ValidationFailure("SLPolicyholderWorksinFinancial", "Validation failed."));

                }
            }

            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    // This and the next nine blocks check one knowledge rating per asset class
                    // against NONE, SOME or SIGNIFICANT. Each class can add its own failure, so an
                    // entity with all ten missing gets ten failures here.
                    if (!Important_List.Contains(SLMoneyMarket))
                    {
                        errors.Add(new ValidationFailure("SLMoneyMarket", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!Important_List.Contains(SLFixedIncome))
                    {
                        errors.Add(new ValidationFailure("SLFixedIncome", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!Important_List.Contains(SLEquities))
                    {
                        errors.Add(new ValidationFailure("SLEquities", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!Important_List.Contains(SLMutualFunds))
                    {
                        errors.Add(new ValidationFailure("SLMutualFunds", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!Important_List.Contains(SLForeignExchange))
                    {
                        errors.Add(new ValidationFailure("SLForeignExchange", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!Important_List.Contains(SLCommodities))
                    {
                        errors.Add(new ValidationFailure("SLCommodities", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!Important_List.Contains(SLHedgeFunds))
                    {
                        errors.Add(new ValidationFailure("SLHedgeFunds", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!Important_List.Contains(SLPrivateEquityFunds))
                    {
                        errors.Add(new ValidationFailure("SLPrivateEquityFunds", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!Important_List.Contains(SLStructuredProducts))
                    {
                        errors.Add(new ValidationFailure("SLStructuredProducts", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!Important_List.Contains(SLDerivatives))
                    {
                        errors.Add(new ValidationFailure("SLDerivatives", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    // This and the next nine blocks check the experience rating per asset class
                    // against the wider list, which also accepts PROFESSIONAL_INVESTOR. Each class
                    // fails independently of its knowledge rating.
                    if (!Important2_List.Contains(SLMoneyMarketExp))
                    {
                        errors.Add(new ValidationFailure("SLMoneyMarketExp", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!Important2_List.Contains(SLFixedIncomeExp))
                    {
                        errors.Add(new ValidationFailure("SLFixedIncomeExp", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!Important2_List.Contains(SLEquitiesExp))
                    {
                        errors.Add(new ValidationFailure("SLEquitiesExp", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!Important2_List.Contains(SLMutualFundsExp))
                    {
                        errors.Add(new ValidationFailure("SLMutualFundsExp", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!Important2_List.Contains(SLForeignExchangeExp))
                    {
                        errors.Add(new ValidationFailure("SLForeignExchangeExp", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!Important2_List.Contains(SLCommoditiesExp))
                    {
                        errors.Add(new ValidationFailure("SLCommoditiesExp", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!Important2_List.Contains(SLHedgeFundsExp))
                    {
                        errors.Add(new ValidationFailure("SLHedgeFundsExp", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!Important2_List.Contains(SLPrivateEquityFundsExp))
                    {
                        errors.Add(new ValidationFailure("SLPrivateEquityFundsExp", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!Important2_List.Contains(SLStructuredProductsExp))
                    {
                        errors.Add(new ValidationFailure("SLStructuredProductsExp", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!Important2_List.Contains(SLDerivativesExp))
                    {
                        errors.Add(new ValidationFailure("SLDerivativesExp", "Validation failed."));

                    }
                }
            }

            // Liquid-asset text is required only when its flag is true. A false flag leaves
            // SLLiquidAssetsValue unchecked even if it holds text that would fail the length rule.
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding) && SLProvideInformationRegarding == "YES" && SLLiquidAssets)
            {
                if (string.IsNullOrEmpty(SLLiquidAssetsValue) || !ValidatorHelpers.IsTextLengthValid(SLLiquidAssetsValue))
                {
                    errors.Add(new ValidationFailure("SLLiquidAssetsValue", "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding) && SLProvideInformationRegarding == "YES" && SLInvestmentAssets)
            {
                if (string.IsNullOrEmpty(SLInvestmentAssetsValue) || !ValidatorHelpers.IsTextLengthValid(SLInvestmentAssetsValue))
                {
                    errors.Add(new ValidationFailure("SLInvestmentAssetsValue", "Validation failed."));
                }
            }
            // The other-assets flag drives two separate checks, this one for the name and the next
            // for the value. A true flag with both empty therefore adds two failures.
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding) && SLProvideInformationRegarding == "YES" && SLOtherAssets)
            {
                if (string.IsNullOrEmpty(SLOtherAssetsName) || !ValidatorHelpers.IsTextLengthValid(SLOtherAssetsName))
                {
                    errors.Add(new ValidationFailure("SLOtherAssetsName", "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding) && SLProvideInformationRegarding == "YES" && SLOtherAssets)
            {
                if (string.IsNullOrEmpty(SLOtherAssetsValue) || !ValidatorHelpers.IsTextLengthValid(SLOtherAssetsValue))
                {
                    errors.Add(new ValidationFailure("SLOtherAssetsValue", "Validation failed."));
                }
            }

            // The bankable-assets share must be one of the three range codes, matched exactly.
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!SLLiquidBankableAssets_List.Contains(SLLiquidBankableAssets))
                    {
                        errors.Add(new ValidationFailure("SLLiquidBankableAssets", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!SLOwnRealEstate_List.Contains(SLOwnRealEstate))
                    {
                        errors.Add(new ValidationFailure("SLOwnRealEstate", "Validation failed."));

                    }
                }
            }
            // Requires SLRealEstateValue only when the real-estate flag is set. The wealth range
            // in SLOwnRealEstate is checked separately above, whatever the flags hold.
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding) && SLProvideInformationRegarding == "YES" && SLTotalEstateSecuritiesYesRealEstate)
            {
                if (string.IsNullOrEmpty(SLRealEstateValue) || !ValidatorHelpers.IsTextLengthValid(SLRealEstateValue))
                {
                    errors.Add(new ValidationFailure("SLRealEstateValue", "Validation failed."));
                }
            }

            // The owns-several flag requires SLOwnRealEstateValue. If both real-estate flags are
            // set, both texts are required and each can fail on its own.
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding) && SLProvideInformationRegarding == "YES" && SLTotalEstateSecuritiesYesOwnsSeveral)
            {
                if (string.IsNullOrEmpty(SLOwnRealEstateValue) || !ValidatorHelpers.IsTextLengthValid(SLOwnRealEstateValue))
                {
                    errors.Add(new ValidationFailure("SLOwnRealEstateValue", "Validation failed."));
                }
            }

            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!SLRegularNetMonthlyIncome_List.Contains(SLRegularNetMonthlyIncome))
                    {
                        errors.Add(new ValidationFailure("SLRegularNetMonthlyIncome", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!SLPrimarySource_List.Contains(SLPrimarySource))
                    {
                        errors.Add(new ValidationFailure("SLPrimarySource", "Validation failed."));

                    }
                }
            }
            // Only the exact code "OTHER" requires the explanatory text. For example, "SALARY"
            // skips it, and an invalid code such as "other" fails the list check above without
            // requiring the text.
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding) && SLProvideInformationRegarding == "YES" && SLPrimarySource == "OTHER")
            {
                if (string.IsNullOrEmpty(SLPrimarySourceOtherValue) || !ValidatorHelpers.IsTextLengthValid(SLPrimarySourceOtherValue))
                {
                    errors.Add(new ValidationFailure("SLPrimarySourceOtherValue", "Validation failed."));
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    // Disposable income is checked against the regular-income bucket list, so it
                    // must be one of LESS_THAN_10000, 10000_TO_15000, 15000_TO_20000 or
                    // GREATER_THAN_20000.
                    if (!SLRegularNetMonthlyIncome_List.Contains(SLDisposableMonthlyIncome))
                    {
                        errors.Add(new ValidationFailure("SLDisposableMonthlyIncome", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    if (!SLAssessSecurity_List.Contains(SLAssessSecurity))
                    {
                        errors.Add(new ValidationFailure("SLAssessSecurity", "Validation failed."));

                    }
                }
            }
            if (!string.IsNullOrEmpty(SLProvideInformationRegarding))
            {
                if (SLProvideInformationRegarding == "YES")
                {
                    // Last check: the liabilities answer must be one of its three codes. Like
                    // every block after the gate, it is skipped unless the gate is exactly "YES".
                    if (!SLAmountLiabilities_List.Contains(SLAmountLiabilities))
                    {
                        errors.Add(new ValidationFailure("SLAmountLiabilities", "Validation failed."));

                    }
                }
            }
            #endregion

            // All failures gathered above go into one result, so a caller sees every invalid field
            // from a single call.
            return new ValidationResult(errors);
        }
    }
}
