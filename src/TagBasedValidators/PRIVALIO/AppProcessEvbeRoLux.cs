/*
 * Checks an entity's answers for one form section and reports each missing or rejected answer as a
 * FluentValidation failure keyed by the name it was read under. IsSatisfiedby first reads every
 * value by key into locals, then runs a fixed series of independent checks, each of which can
 * append one failure. SLProvideInformationRegarding is always required. Every other check runs
 * only when that answer equals exactly "YES", and some also need a second answer or a bool flag.
 * No check stops the run, so one call can return many failures, in the order the checks appear.
 */
namespace TagValidators.TagBasedValidators.PRIVALIO
{
    using Dalsalix.Ecap.TagValidator;
    using Dalsalix.Ecap.Entity;
    using FluentValidation.Results;
    using System.Collections.Generic;
    using TagValidators.MigratedFromWorkflow;

    /// <summary>
    /// Holds no fields, so each call works only on the entity passed in and on a failure list of
    /// its own.
    /// </summary>
    public class AppProcessEvbeRoLux : ITagSpecificValidator
    {
        /// <summary>
        /// A field passes a check only when it is non-empty and ValidatorHelpers.IsTextLengthValid
        /// accepts it. The same two-part test is repeated for every field below. An empty failure
        /// list gives a FluentValidation result whose IsValid is true.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Failures are added in the order of the if blocks below, not in the order of the
            // reads.
            List<ValidationFailure> result = new List<ValidationFailure>();
            // All values are read up front, including those needed only when the gate is "YES".
            // Every key is looked up on every call, whatever the answers are.
            var sLProvideInformationRegarding = entity.GetValue<string>("SLProvideInformationRegarding");
            var sLProvisionGuaranteed = entity.GetValue<string>("SLProvisionGuaranteed");
            var sLSLReceiveadditionalBenefit = entity.GetValue<string>("SLSLReceiveadditionalBenefit");
            var sLAssessProportion = entity.GetValue<string>("SLAssessProportion");
            var sLWithdrawalsType = entity.GetValue<string>("SLWithdrawalsType");
            var sLWithdrawalsTypePerYear = entity.GetValue<string>("SLWithdrawalsTypePerYear");
            var sLExistingInsuranceCover = entity.GetValue<string>("SLExistingInsuranceCover");
            var sLExistingInsuranceCoverValue = entity.GetValue<string>("SLExistingInsuranceCoverValue");
            // Read as bool because it only decides whether SLLevelOfEducationOtherValue is
            // required. The flag itself is never checked for presence.
            var sLLevelOfEducationOther = entity.GetValue<bool>("SLLevelOfEducationOther");
            var sLLevelOfEducationOtherValue = entity.GetValue<string>("SLLevelOfEducationOtherValue");
            var sLSpecificKnowledgeFinance = entity.GetValue<string>("SLSpecificKnowledgeFinance");
            var sLPolicyholderWorksinFinancial = entity.GetValue<string>("SLPolicyholderWorksinFinancial");
            var sLMoneyMarket = entity.GetValue<string>("SLMoneyMarket");
            var sLFixedIncome = entity.GetValue<string>("SLFixedIncome");
            var sLEquities = entity.GetValue<string>("SLEquities");
            var sLMutualFunds = entity.GetValue<string>("SLMutualFunds");
            var sLForeignExchange = entity.GetValue<string>("SLForeignExchange");
            var sLCommodities = entity.GetValue<string>("SLCommodities");
            var sLHedgeFunds = entity.GetValue<string>("SLHedgeFunds");
            var sLPrivateEquityFunds = entity.GetValue<string>("SLPrivateEquityFunds");
            var sLStructuredProducts = entity.GetValue<string>("SLStructuredProducts");
            var sLDerivatives = entity.GetValue<string>("SLDerivatives");
            var sLMoneyMarketExp = entity.GetValue<string>("SLMoneyMarketExp");
            var sLFixedIncomeExp = entity.GetValue<string>("SLFixedIncomeExp");
            var sLEquitiesExp = entity.GetValue<string>("SLEquitiesExp");
            var sLMutualFundsExp = entity.GetValue<string>("SLMutualFundsExp");
            var sLForeignExchangeExp = entity.GetValue<string>("SLForeignExchangeExp");
            var sLCommoditiesExp = entity.GetValue<string>("SLCommoditiesExp");
            var sLHedgeFundsExp = entity.GetValue<string>("SLHedgeFundsExp");
            var sLPrivateEquityFundsExp = entity.GetValue<string>("SLPrivateEquityFundsExp");
            var sLStructuredProductsExp = entity.GetValue<string>("SLStructuredProductsExp");
            var sLDerivativesExp = entity.GetValue<string>("SLDerivativesExp");
            // Each of these three bool flags turns on the requirement for its matching Value text.
            // None of the flags is required on its own.
            var sLLiquidAssets = entity.GetValue<bool>("SLLiquidAssets");
            var sLLiquidAssetsValue = entity.GetValue<string>("SLLiquidAssetsValue");
            var sLInvestmentAssets = entity.GetValue<bool>("SLInvestmentAssets");
            var sLInvestmentAssetsValue = entity.GetValue<string>("SLInvestmentAssetsValue");
            var sLOtherAssets = entity.GetValue<bool>("SLOtherAssets");
            var sLOtherAssetsValue = entity.GetValue<string>("SLOtherAssetsValue");
            var sLLiquidBankableAssets = entity.GetValue<string>("SLLiquidBankableAssets");
            var sLOwnRealEstate = entity.GetValue<string>("SLOwnRealEstate");
            // Either of these two flags makes SLOwnRealEstateValue required. The text of
            // SLOwnRealEstate plays no part in that decision.
            var sLTotalEstateSecuritiesYesRealEstate = entity.GetValue<bool>("SLTotalEstateSecuritiesYesRealEstate");
            var sLOwnRealEstateValue = entity.GetValue<string>("SLOwnRealEstateValue");
            var sLTotalEstateSecuritiesYesOwnsSeveral = entity.GetValue<bool>("SLTotalEstateSecuritiesYesOwnsSeveral");
            var sLRegularNetMonthlyIncome = entity.GetValue<string>("SLRegularNetMonthlyIncome");
            var sLPrimarySource = entity.GetValue<string>("SLPrimarySource");
            var sLPrimarySourceOtherValue = entity.GetValue<string>("SLPrimarySourceOtherValue");
            var sLDisposableMonthlyIncome = entity.GetValue<string>("SLDisposableMonthlyIncome");
            var sLAssessSecurity = entity.GetValue<string>("SLAssessSecurity");
            var sLAmountLiabilities = entity.GetValue<string>("SLAmountLiabilities");

            // This is the only check with no condition. If the value is null or empty, one failure
            // is added here and every later gate fails. The result then holds exactly this one
            // failure.
            if (string.IsNullOrEmpty(sLProvideInformationRegarding) || !ValidatorHelpers.IsTextLengthValid(sLProvideInformationRegarding))
            {
                result.Add(new ValidationFailure("SLProvideInformationRegarding", "Validation failed."));
            }

            // The gate compares with ==, which is ordinal and case-sensitive. Only "YES" turns on
            // the checks below; "Yes", "yes" or null leave them all off. An answer of "Yes" that
            // passes the length check above therefore yields a valid result.
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLProvisionGuaranteed) || !ValidatorHelpers.IsTextLengthValid(sLProvisionGuaranteed))
                {
                    result.Add(new ValidationFailure("SLProvisionGuaranteed", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(sLSLReceiveadditionalBenefit) || !ValidatorHelpers.IsTextLengthValid(sLSLReceiveadditionalBenefit))
                {
                    result.Add(new ValidationFailure("SLSLReceiveadditionalBenefit", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLAssessProportion) || !ValidatorHelpers.IsTextLengthValid(sLAssessProportion))
                {
                    result.Add(new ValidationFailure("SLAssessProportion", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLWithdrawalsType) || !ValidatorHelpers.IsTextLengthValid(sLWithdrawalsType))
                {
                    result.Add(new ValidationFailure("SLWithdrawalsType", "Validation failed."));
                }
            }
            // This field is required only when the gate is "YES" and SLWithdrawalsType is exactly
            // "Yes", in mixed case. For example, gate "YES", type "Yes" and per-year "" give a
            // failure here. Type "YES" skips this check entirely.
            if (sLProvideInformationRegarding == "YES" && sLWithdrawalsType == "Yes")
            {
                if (string.IsNullOrEmpty(sLWithdrawalsTypePerYear) || !ValidatorHelpers.IsTextLengthValid(sLWithdrawalsTypePerYear))
                {
                    result.Add(new ValidationFailure("SLWithdrawalsTypePerYear", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(sLExistingInsuranceCover) || !ValidatorHelpers.IsTextLengthValid(sLExistingInsuranceCover))
                {
                    result.Add(new ValidationFailure("SLExistingInsuranceCover", "Validation failed."));
                }
            }
            // Same pattern as the withdrawals pair. The cover value is needed only when
            // SLExistingInsuranceCover is exactly "Yes".
            if (sLProvideInformationRegarding == "YES" && sLExistingInsuranceCover == "Yes")
            {
                if (string.IsNullOrEmpty(sLExistingInsuranceCoverValue) || !ValidatorHelpers.IsTextLengthValid(sLExistingInsuranceCoverValue))
                {
                    result.Add(new ValidationFailure("SLExistingInsuranceCoverValue", "Validation failed."));
                }
            }
            // & on two bool operands gives the same truth value as && here, because both sides are
            // plain locals with no side effects. The text is required only when the gate is "YES"
            // and the flag is true.
            if (sLProvideInformationRegarding == "YES"  & sLLevelOfEducationOther)
            {
                if (string.IsNullOrEmpty(sLLevelOfEducationOtherValue) || !ValidatorHelpers.IsTextLengthValid(sLLevelOfEducationOtherValue))
                {
                    result.Add(new ValidationFailure("SLLevelOfEducationOtherValue", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLSpecificKnowledgeFinance) || !ValidatorHelpers.IsTextLengthValid(sLSpecificKnowledgeFinance))
                {
                    result.Add(new ValidationFailure("SLSpecificKnowledgeFinance", "Validation failed."));
                }
            }
            // Here the second answer must equal upper-case "YES", not the "Yes" used in the pairs
            // above, for SLPolicyholderWorksinFinancial to become required.
            if (sLProvideInformationRegarding == "YES" && sLSpecificKnowledgeFinance == "YES")
            {
                if (string.IsNullOrEmpty(sLPolicyholderWorksinFinancial) || !ValidatorHelpers.IsTextLengthValid(sLPolicyholderWorksinFinancial))
                {
                    result.Add(new ValidationFailure("SLPolicyholderWorksinFinancial", "Validation failed."));
                }
            }
            // These ten checks, and the ten matching Exp checks after them, each require their
            // answer whenever the gate is "YES", with no second condition.
            if (sLProvideInformationRegarding == "YES")   
            {
                if (string.IsNullOrEmpty(sLMoneyMarket) || !ValidatorHelpers.IsTextLengthValid(sLMoneyMarket))
                {
                    result.Add(new ValidationFailure("SLMoneyMarket", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(sLFixedIncome) || !ValidatorHelpers.IsTextLengthValid(sLFixedIncome))
                {
                    result.Add(new ValidationFailure("SLFixedIncome", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(sLEquities) || !ValidatorHelpers.IsTextLengthValid(sLEquities))
                {
                    result.Add(new ValidationFailure("SLEquities", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(sLMutualFunds) || !ValidatorHelpers.IsTextLengthValid(sLMutualFunds))
                {
                    result.Add(new ValidationFailure("SLMutualFunds", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLForeignExchange) || !ValidatorHelpers.IsTextLengthValid(sLForeignExchange))
                {
                    result.Add(new ValidationFailure("SLForeignExchange", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLCommodities) || !ValidatorHelpers.IsTextLengthValid(sLCommodities))
                {
                    result.Add(new ValidationFailure("SLCommodities", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(sLHedgeFunds) || !ValidatorHelpers.IsTextLengthValid(sLHedgeFunds))
                {
                    result.Add(new ValidationFailure("SLHedgeFunds", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLPrivateEquityFunds) || !ValidatorHelpers.IsTextLengthValid(sLPrivateEquityFunds))
                {
                    result.Add(new ValidationFailure("SLPrivateEquityFunds", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLStructuredProducts) || !ValidatorHelpers.IsTextLengthValid(sLStructuredProducts))
                {
                    result.Add(new ValidationFailure("SLStructuredProducts", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLDerivatives) || !ValidatorHelpers.IsTextLengthValid(sLDerivatives))
                {
                    result.Add(new ValidationFailure("SLDerivatives", "Validation failed."));
                }
            }
            // The Exp answers follow in the same order as the answers above. Each is required on
            // its own, so a missing Exp answer fails even when its non-Exp pair is filled in.
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLMoneyMarketExp) || !ValidatorHelpers.IsTextLengthValid(sLMoneyMarketExp))
                {
                    result.Add(new ValidationFailure("SLMoneyMarketExp", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(sLFixedIncomeExp) || !ValidatorHelpers.IsTextLengthValid(sLFixedIncomeExp))
                {
                    result.Add(new ValidationFailure("SLFixedIncomeExp", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(sLEquitiesExp) || !ValidatorHelpers.IsTextLengthValid(sLEquitiesExp))
                {
                    result.Add(new ValidationFailure("SLEquitiesExp", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLMutualFundsExp) || !ValidatorHelpers.IsTextLengthValid(sLMutualFundsExp))
                {
                    result.Add(new ValidationFailure("SLMutualFundsExp", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLForeignExchangeExp) || !ValidatorHelpers.IsTextLengthValid(sLForeignExchangeExp))
                {
                    result.Add(new ValidationFailure("SLForeignExchangeExp", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES")
            {
                if (string.IsNullOrEmpty(sLCommoditiesExp) || !ValidatorHelpers.IsTextLengthValid(sLCommoditiesExp))
                {
                    result.Add(new ValidationFailure("SLCommoditiesExp", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLHedgeFundsExp) || !ValidatorHelpers.IsTextLengthValid(sLHedgeFundsExp))
                {
                    result.Add(new ValidationFailure("SLHedgeFundsExp", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLPrivateEquityFundsExp) || !ValidatorHelpers.IsTextLengthValid(sLPrivateEquityFundsExp))
                {
                    result.Add(new ValidationFailure("SLPrivateEquityFundsExp", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLStructuredProductsExp) || !ValidatorHelpers.IsTextLengthValid(sLStructuredProductsExp))
                {
                    result.Add(new ValidationFailure("SLStructuredProductsExp", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLDerivativesExp) || !ValidatorHelpers.IsTextLengthValid(sLDerivativesExp))
                {
                    result.Add(new ValidationFailure("SLDerivativesExp", "Validation failed."));
                }
            }
            // With the gate "YES" and all three asset flags false, none of the three Value checks
            // can fail, even if every Value text is empty.
            if (sLProvideInformationRegarding == "YES"  & sLLiquidAssets)
            {
                if (string.IsNullOrEmpty(sLLiquidAssetsValue) || !ValidatorHelpers.IsTextLengthValid(sLLiquidAssetsValue))
                {
                    result.Add(new ValidationFailure("SLLiquidAssetsValue", "Validation failed."));
                }
            }
            // Same rule for the investment flag, again written with & between the string
            // comparison and the bool.
            if (sLProvideInformationRegarding == "YES" & sLInvestmentAssets )
            {
                if (string.IsNullOrEmpty(sLInvestmentAssetsValue) || !ValidatorHelpers.IsTextLengthValid(sLInvestmentAssetsValue))
                {
                    result.Add(new ValidationFailure("SLInvestmentAssetsValue", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES" & sLOtherAssets )
            {
                if (string.IsNullOrEmpty(sLOtherAssetsValue) || !ValidatorHelpers.IsTextLengthValid(sLOtherAssetsValue))
                {
                    result.Add(new ValidationFailure("SLOtherAssetsValue", "Validation failed."));
                }
            }
            // Required under the gate alone, whatever the asset flags above say.
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLLiquidBankableAssets) || !ValidatorHelpers.IsTextLengthValid(sLLiquidBankableAssets))
                {
                    result.Add(new ValidationFailure("SLLiquidBankableAssets", "Validation failed."));
                }
            }
            // SLOwnRealEstate must be answered, but the real estate value check below does not
            // look at what it says.
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLOwnRealEstate) || !ValidatorHelpers.IsTextLengthValid(sLOwnRealEstate))
                {
                    result.Add(new ValidationFailure("SLOwnRealEstate", "Validation failed."));
                }
            }

            // Required when the gate is "YES" and at least one of the two real estate flags is
            // true. For example, RealEstate false and OwnsSeveral true still require the value.
            if (sLProvideInformationRegarding == "YES" && (sLTotalEstateSecuritiesYesRealEstate || sLTotalEstateSecuritiesYesOwnsSeveral))
            {
                if (string.IsNullOrEmpty(sLOwnRealEstateValue) || !ValidatorHelpers.IsTextLengthValid(sLOwnRealEstateValue))
                {
                    result.Add(new ValidationFailure("SLOwnRealEstateValue", "Validation failed."));
                }
            }

            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLRegularNetMonthlyIncome) || !ValidatorHelpers.IsTextLengthValid(sLRegularNetMonthlyIncome))
                {
                    result.Add(new ValidationFailure("SLRegularNetMonthlyIncome", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLPrimarySource) || !ValidatorHelpers.IsTextLengthValid(sLPrimarySource))
                {
                    result.Add(new ValidationFailure("SLPrimarySource", "Validation failed."));
                }
            }
            // Needed only when SLPrimarySource is exactly "OTHER". Any other source, or "Other" in
            // a different case, skips this check.
            if (sLProvideInformationRegarding == "YES" && sLPrimarySource == "OTHER")
            {
                if (string.IsNullOrEmpty(sLPrimarySourceOtherValue) || !ValidatorHelpers.IsTextLengthValid(sLPrimarySourceOtherValue))
                {
                    result.Add(new ValidationFailure("SLPrimarySourceOtherValue", "Validation failed."));
                }
            }
            // The last three checks apply under the gate alone.
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLDisposableMonthlyIncome) || !ValidatorHelpers.IsTextLengthValid(sLDisposableMonthlyIncome))
                {
                    result.Add(new ValidationFailure("SLDisposableMonthlyIncome", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLAssessSecurity) || !ValidatorHelpers.IsTextLengthValid(sLAssessSecurity))
                {
                    result.Add(new ValidationFailure("SLAssessSecurity", "Validation failed."));
                }
            }
            if (sLProvideInformationRegarding == "YES" )
            {
                if (string.IsNullOrEmpty(sLAmountLiabilities) || !ValidatorHelpers.IsTextLengthValid(sLAmountLiabilities))
                {
                    result.Add(new ValidationFailure("SLAmountLiabilities", "Validation failed."));
                }
            }
            


            // Worked count: with the gate "YES", every other text field empty and every flag
            // false, the 33 checks that need only the gate each add a failure. All the conditional
            // checks are skipped, because empty text never equals "Yes", "YES" or "OTHER".
            return new ValidationResult(result);
        }
    }
}
