/*
 * Checks a form entity's answers and reports every problem at once rather than stopping at the
 * first. Values are read by name from the entity through JsonHelpers. A run of independent checks
 * then each adds a ValidationFailure, keyed by the field name with the message "Validation
 * failed.", when a text value is null, empty or rejected by ValidatorHelpers.IsTextLengthValid.
 * SLProvideInformationRegarding acts as a gate: it is itself required, and every other check runs
 * only when it equals "YES". Some fields are further gated by a sibling answer or a boolean flag,
 * so they become required only after a particular choice.
 */
using FluentValidation.Results;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using System.Collections.Generic;

namespace TagValidators
{
	/// <summary>
	/// Tag validator with no fields, so it keeps no state between calls and one instance can check
	/// any number of entities.
	/// </summary>
	public class AppProcessEvbeRoLux : ITagSpecificValidator
	{
		/// <summary>
		/// Builds the result in three phases: it reads every value first, runs all checks in a
		/// fixed order, then wraps the collected failures. No check returns early, so an entity
		/// with several gaps gets one failure per gap, listed in check order.
		/// </summary>
		public override ValidationResult IsSatisfiedby(EntityBase entity)
		{
			// Accumulates failures across all checks; an empty list at the end means the entity
			// passed.
			List<ValidationFailure> validationFailures = new List<ValidationFailure>();


			// The names passed here are also the property names reported in the failures below, so
			// renaming a field means changing both the read and the matching ValidationFailure.
			var SLProvideInformationRegarding = JsonHelpers.GetValue<string>(entity, "SLProvideInformationRegarding");
			var SLProvisionGuaranteed = JsonHelpers.GetValue<string>(entity, "SLProvisionGuaranteed");
			var SLSLReceiveadditionalBenefit = JsonHelpers.GetValue<string>(entity, "SLSLReceiveadditionalBenefit");
			var SLAssessProportion = JsonHelpers.GetValue<string>(entity, "SLAssessProportion");
			var SLWithdrawalsType = JsonHelpers.GetValue<string>(entity, "SLWithdrawalsType");
			var SLWithdrawalsTypePerYear = JsonHelpers.GetValue<string>(entity, "SLWithdrawalsTypePerYear");
			var SLExistingInsuranceCover = JsonHelpers.GetValue<string>(entity, "SLExistingInsuranceCover");
			var SLExistingInsuranceCoverValue = JsonHelpers.GetValue<string>(entity, "SLExistingInsuranceCoverValue");
			// Read as bool because it is a tick-box flag: it holds no text itself but decides
			// whether SLLevelOfEducationOtherValue is required.
			var SLLevelOfEducationOther = JsonHelpers.GetValue<bool>(entity, "SLLevelOfEducationOther");
			var SLLevelOfEducationOtherValue = JsonHelpers.GetValue<string>(entity, "SLLevelOfEducationOtherValue");
			var SLSpecificKnowledgeFinance = JsonHelpers.GetValue<string>(entity, "SLSpecificKnowledgeFinance");
			var SLPolicyholderWorksinFinancial = JsonHelpers.GetValue<string>(entity, "SLPolicyholderWorksinFinancial");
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
			// The three asset flags are each followed by the text value they unlock; each flag and
			// its value are checked as a pair further down.
			var SLLiquidAssets = JsonHelpers.GetValue<bool>(entity, "SLLiquidAssets");
			var SLLiquidAssetsValue = JsonHelpers.GetValue<string>(entity, "SLLiquidAssetsValue");
			var SLInvestmentAssets = JsonHelpers.GetValue<bool>(entity, "SLInvestmentAssets");
			var SLInvestmentAssetsValue = JsonHelpers.GetValue<string>(entity, "SLInvestmentAssetsValue");
			var SLOtherAssets = JsonHelpers.GetValue<bool>(entity, "SLOtherAssets");
			var SLOtherAssetsValue = JsonHelpers.GetValue<string>(entity, "SLOtherAssetsValue");
			var SLLiquidBankableAssets = JsonHelpers.GetValue<string>(entity, "SLLiquidBankableAssets");
			var SLOwnRealEstate = JsonHelpers.GetValue<string>(entity, "SLOwnRealEstate");
			// Two separate real-estate flags; either one being true makes SLOwnRealEstateValue
			// required, independent of the SLOwnRealEstate answer.
			var SLTotalEstateSecuritiesYesRealEstate = JsonHelpers.GetValue<bool>(entity, "SLTotalEstateSecuritiesYesRealEstate");
			var SLOwnRealEstateValue = JsonHelpers.GetValue<string>(entity, "SLOwnRealEstateValue");
			var SLTotalEstateSecuritiesYesOwnsSeveral = JsonHelpers.GetValue<bool>(entity, "SLTotalEstateSecuritiesYesOwnsSeveral");
			var SLRegularNetMonthlyIncome = JsonHelpers.GetValue<string>(entity, "SLRegularNetMonthlyIncome");
			var SLPrimarySource = JsonHelpers.GetValue<string>(entity, "SLPrimarySource");
			var SLPrimarySourceOtherValue = JsonHelpers.GetValue<string>(entity, "SLPrimarySourceOtherValue");
			var SLDisposableMonthlyIncome = JsonHelpers.GetValue<string>(entity, "SLDisposableMonthlyIncome");
			var SLAssessSecurity = JsonHelpers.GetValue<string>(entity, "SLAssessSecurity");
			var SLAmountLiabilities = JsonHelpers.GetValue<string>(entity, "SLAmountLiabilities");
			// The gate answer is required no matter what. If it is null or empty, this is the only
			// failure the method can report, since every later check compares it to "YES" and null
			// or empty never matches.
			if (string.IsNullOrEmpty(SLProvideInformationRegarding) || !ValidatorHelpers.IsTextLengthValid(SLProvideInformationRegarding))
			{
				validationFailures.Add(new ValidationFailure("SLProvideInformationRegarding", "Validation failed."));
			}
			// C# string equality is ordinal and case-sensitive, so a gate of "Yes" or "yes" skips
			// every dependent check while itself still passing the non-empty test above.
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLProvisionGuaranteed) || !ValidatorHelpers.IsTextLengthValid(SLProvisionGuaranteed))
				{
					validationFailures.Add(new ValidationFailure("SLProvisionGuaranteed", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLSLReceiveadditionalBenefit) || !ValidatorHelpers.IsTextLengthValid(SLSLReceiveadditionalBenefit))
				{
					validationFailures.Add(new ValidationFailure("SLSLReceiveadditionalBenefit", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLAssessProportion) || !ValidatorHelpers.IsTextLengthValid(SLAssessProportion))
				{
					validationFailures.Add(new ValidationFailure("SLAssessProportion", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLWithdrawalsType) || !ValidatorHelpers.IsTextLengthValid(SLWithdrawalsType))
				{
					validationFailures.Add(new ValidationFailure("SLWithdrawalsType", "Validation failed."));
				}
			}
			// Second-level dependency: the per-year value is required only when the gate is "YES"
			// and SLWithdrawalsType is exactly "Yes" in mixed case, unlike the upper-case gate.
			// Example: gate "YES", type "Yes" and per-year empty give one failure for
			// SLWithdrawalsTypePerYear; the same input with type "YES" gives none, because the
			// comparison is case-sensitive.
			if (SLProvideInformationRegarding == "YES" && SLWithdrawalsType == "Yes")
			{
				if (string.IsNullOrEmpty(SLWithdrawalsTypePerYear) || !ValidatorHelpers.IsTextLengthValid(SLWithdrawalsTypePerYear))
				{
					validationFailures.Add(new ValidationFailure("SLWithdrawalsTypePerYear", "Validation failed."));
				}
			}
			// SLExistingInsuranceCover is itself required under the gate, and only its exact value
			// "Yes" unlocks the amount check below.
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLExistingInsuranceCover) || !ValidatorHelpers.IsTextLengthValid(SLExistingInsuranceCover))
				{
					validationFailures.Add(new ValidationFailure("SLExistingInsuranceCover", "Validation failed."));
				}
			}
			// Same pattern as withdrawals: the cover amount is required only after
			// SLExistingInsuranceCover is exactly "Yes", matched in mixed case.
			if (SLProvideInformationRegarding == "YES" && SLExistingInsuranceCover == "Yes")
			{
				if (string.IsNullOrEmpty(SLExistingInsuranceCoverValue) || !ValidatorHelpers.IsTextLengthValid(SLExistingInsuranceCoverValue))
				{
					validationFailures.Add(new ValidationFailure("SLExistingInsuranceCoverValue", "Validation failed."));
				}
			}
			// The flag joins the gate through &, which for bools is a logical AND that evaluates
			// both sides; the text is required only when the gate is "YES" and the flag is true.
			if (SLProvideInformationRegarding == "YES" & SLLevelOfEducationOther)
			{
				if (string.IsNullOrEmpty(SLLevelOfEducationOtherValue) || !ValidatorHelpers.IsTextLengthValid(SLLevelOfEducationOtherValue))
				{
					validationFailures.Add(new ValidationFailure("SLLevelOfEducationOtherValue", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLSpecificKnowledgeFinance) || !ValidatorHelpers.IsTextLengthValid(SLSpecificKnowledgeFinance))
				{
					validationFailures.Add(new ValidationFailure("SLSpecificKnowledgeFinance", "Validation failed."));
				}
			}
			// Unlike the withdrawal and cover answers, this sibling is compared in upper case:
			// SLPolicyholderWorksinFinancial is required only when SLSpecificKnowledgeFinance is
			// exactly "YES".
			if (SLProvideInformationRegarding == "YES" && SLSpecificKnowledgeFinance == "YES")
			{
				if (string.IsNullOrEmpty(SLPolicyholderWorksinFinancial) || !ValidatorHelpers.IsTextLengthValid(SLPolicyholderWorksinFinancial))
				{
					validationFailures.Add(new ValidationFailure("SLPolicyholderWorksinFinancial", "Validation failed."));
				}
			}
			// Ten knowledge answers follow, one per product type from money market to derivatives,
			// each required whenever the gate is "YES". None depends on another, so each missing
			// one adds its own failure.
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLMoneyMarket) || !ValidatorHelpers.IsTextLengthValid(SLMoneyMarket))
				{
					validationFailures.Add(new ValidationFailure("SLMoneyMarket", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLFixedIncome) || !ValidatorHelpers.IsTextLengthValid(SLFixedIncome))
				{
					validationFailures.Add(new ValidationFailure("SLFixedIncome", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLEquities) || !ValidatorHelpers.IsTextLengthValid(SLEquities))
				{
					validationFailures.Add(new ValidationFailure("SLEquities", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLMutualFunds) || !ValidatorHelpers.IsTextLengthValid(SLMutualFunds))
				{
					validationFailures.Add(new ValidationFailure("SLMutualFunds", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLForeignExchange) || !ValidatorHelpers.IsTextLengthValid(SLForeignExchange))
				{
					validationFailures.Add(new ValidationFailure("SLForeignExchange", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLCommodities) || !ValidatorHelpers.IsTextLengthValid(SLCommodities))
				{
					validationFailures.Add(new ValidationFailure("SLCommodities", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLHedgeFunds) || !ValidatorHelpers.IsTextLengthValid(SLHedgeFunds))
				{
					validationFailures.Add(new ValidationFailure("SLHedgeFunds", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLPrivateEquityFunds) || !ValidatorHelpers.IsTextLengthValid(SLPrivateEquityFunds))
				{
					validationFailures.Add(new ValidationFailure("SLPrivateEquityFunds", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLStructuredProducts) || !ValidatorHelpers.IsTextLengthValid(SLStructuredProducts))
				{
					validationFailures.Add(new ValidationFailure("SLStructuredProducts", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLDerivatives) || !ValidatorHelpers.IsTextLengthValid(SLDerivatives))
				{
					validationFailures.Add(new ValidationFailure("SLDerivatives", "Validation failed."));
				}
			}
			// The matching ten experience answers (the Exp fields) come in the same product order
			// as the knowledge block and follow the same rule. A fully empty section under a "YES"
			// gate therefore gives twenty failures from these two blocks alone.
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLMoneyMarketExp) || !ValidatorHelpers.IsTextLengthValid(SLMoneyMarketExp))
				{
					validationFailures.Add(new ValidationFailure("SLMoneyMarketExp", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLFixedIncomeExp) || !ValidatorHelpers.IsTextLengthValid(SLFixedIncomeExp))
				{
					validationFailures.Add(new ValidationFailure("SLFixedIncomeExp", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLEquitiesExp) || !ValidatorHelpers.IsTextLengthValid(SLEquitiesExp))
				{
					validationFailures.Add(new ValidationFailure("SLEquitiesExp", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLMutualFundsExp) || !ValidatorHelpers.IsTextLengthValid(SLMutualFundsExp))
				{
					validationFailures.Add(new ValidationFailure("SLMutualFundsExp", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLForeignExchangeExp) || !ValidatorHelpers.IsTextLengthValid(SLForeignExchangeExp))
				{
					validationFailures.Add(new ValidationFailure("SLForeignExchangeExp", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLCommoditiesExp) || !ValidatorHelpers.IsTextLengthValid(SLCommoditiesExp))
				{
					validationFailures.Add(new ValidationFailure("SLCommoditiesExp", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLHedgeFundsExp) || !ValidatorHelpers.IsTextLengthValid(SLHedgeFundsExp))
				{
					validationFailures.Add(new ValidationFailure("SLHedgeFundsExp", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLPrivateEquityFundsExp) || !ValidatorHelpers.IsTextLengthValid(SLPrivateEquityFundsExp))
				{
					validationFailures.Add(new ValidationFailure("SLPrivateEquityFundsExp", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLStructuredProductsExp) || !ValidatorHelpers.IsTextLengthValid(SLStructuredProductsExp))
				{
					validationFailures.Add(new ValidationFailure("SLStructuredProductsExp", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLDerivativesExp) || !ValidatorHelpers.IsTextLengthValid(SLDerivativesExp))
				{
					validationFailures.Add(new ValidationFailure("SLDerivativesExp", "Validation failed."));
				}
			}
			// Each asset flag unlocks only its own value: with SLLiquidAssets true and the other
			// two flags false, only SLLiquidAssetsValue can fail among these three checks.
			if (SLProvideInformationRegarding == "YES" & SLLiquidAssets)
			{
				if (string.IsNullOrEmpty(SLLiquidAssetsValue) || !ValidatorHelpers.IsTextLengthValid(SLLiquidAssetsValue))
				{
					validationFailures.Add(new ValidationFailure("SLLiquidAssetsValue", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES" & SLInvestmentAssets)
			{
				if (string.IsNullOrEmpty(SLInvestmentAssetsValue) || !ValidatorHelpers.IsTextLengthValid(SLInvestmentAssetsValue))
				{
					validationFailures.Add(new ValidationFailure("SLInvestmentAssetsValue", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES" & SLOtherAssets)
			{
				if (string.IsNullOrEmpty(SLOtherAssetsValue) || !ValidatorHelpers.IsTextLengthValid(SLOtherAssetsValue))
				{
					validationFailures.Add(new ValidationFailure("SLOtherAssetsValue", "Validation failed."));
				}
			}
			// These are plain gated answers, required whenever the gate is "YES", whatever the
			// asset flags say.
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLLiquidBankableAssets) || !ValidatorHelpers.IsTextLengthValid(SLLiquidBankableAssets))
				{
					validationFailures.Add(new ValidationFailure("SLLiquidBankableAssets", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLOwnRealEstate) || !ValidatorHelpers.IsTextLengthValid(SLOwnRealEstate))
				{
					validationFailures.Add(new ValidationFailure("SLOwnRealEstate", "Validation failed."));
				}
			}
			// Either flag is enough here; the parentheses make the gate apply to both. Gate "YES"
			// with only SLTotalEstateSecuritiesYesOwnsSeveral true still makes
			// SLOwnRealEstateValue required.
			if (SLProvideInformationRegarding == "YES" && (SLTotalEstateSecuritiesYesRealEstate || SLTotalEstateSecuritiesYesOwnsSeveral))
			{
				if (string.IsNullOrEmpty(SLOwnRealEstateValue) || !ValidatorHelpers.IsTextLengthValid(SLOwnRealEstateValue))
				{
					validationFailures.Add(new ValidationFailure("SLOwnRealEstateValue", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLRegularNetMonthlyIncome) || !ValidatorHelpers.IsTextLengthValid(SLRegularNetMonthlyIncome))
				{
					validationFailures.Add(new ValidationFailure("SLRegularNetMonthlyIncome", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLPrimarySource) || !ValidatorHelpers.IsTextLengthValid(SLPrimarySource))
				{
					validationFailures.Add(new ValidationFailure("SLPrimarySource", "Validation failed."));
				}
			}
			// The free-text source is required only when SLPrimarySource is exactly "OTHER"; any
			// other choice, including "Other", leaves it unchecked.
			if (SLProvideInformationRegarding == "YES" && SLPrimarySource == "OTHER")
			{
				if (string.IsNullOrEmpty(SLPrimarySourceOtherValue) || !ValidatorHelpers.IsTextLengthValid(SLPrimarySourceOtherValue))
				{
					validationFailures.Add(new ValidationFailure("SLPrimarySourceOtherValue", "Validation failed."));
				}
			}
			// The last three answers are gated like the knowledge block: required whenever the
			// gate is "YES", with no sibling conditions.
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLDisposableMonthlyIncome) || !ValidatorHelpers.IsTextLengthValid(SLDisposableMonthlyIncome))
				{
					validationFailures.Add(new ValidationFailure("SLDisposableMonthlyIncome", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLAssessSecurity) || !ValidatorHelpers.IsTextLengthValid(SLAssessSecurity))
				{
					validationFailures.Add(new ValidationFailure("SLAssessSecurity", "Validation failed."));
				}
			}
			if (SLProvideInformationRegarding == "YES")
			{
				if (string.IsNullOrEmpty(SLAmountLiabilities) || !ValidatorHelpers.IsTextLengthValid(SLAmountLiabilities))
				{
					validationFailures.Add(new ValidationFailure("SLAmountLiabilities", "Validation failed."));
				}
			}
			// Wraps the collected list; a result built from an empty list reports the entity as
			// valid.
			return new ValidationResult(validationFailures);
		}
	}
}
