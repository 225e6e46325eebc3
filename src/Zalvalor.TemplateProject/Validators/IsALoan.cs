/*
 * Validates a Loan by registering FluentValidation rules in the constructor and running them
 * through IsSatisfiedby. Each private method covers one property. All rules sit inside an outer
 * condition on the exact runtime type. Most also have their own condition, so absent values (null
 * or empty strings, null or NaN numbers, null dates) are skipped rather than reported. Every rule
 * uses CascadeMode.Stop, so a property reports at most one failure, as a message key such as
 * "ERR_MSG_REQUIRED" rather than display text. Rules are only added from the constructor, so the
 * rule set is fixed once construction finishes.
 */
using System;
using FluentValidation;
using Dalsalix.Zalvalor.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Zalvalor.GraphQL.TagValidator;
using Dalsalix.Zalvalor.GraphQL.Entity;
using Dalsalix.Zalvalor.Infrastructure;
using TagValidators.MigratedFromWorkflow;



namespace TagValidators
{
	/// <summary>
	/// Loan-specific validator. The base type supplies the When, RuleFor and Validate members
	/// called unqualified below, and declares the IsSatisfiedby method overridden here.
	/// </summary>
	public class IsALoan : ITagSpecificValidator<Loan>
	{

		/// <summary>
		/// Repository handed in by the constructor and kept for the life of the validator.
		/// </summary>
		private readonly IValidationRepository validationRepository;
		/// <summary>
		/// Security context source. IsLoginUser asks it for a fresh context on every call instead
		/// of caching one.
		/// </summary>
		private readonly ISecurityContextProvider siteToken;


		/// <summary>
		/// Stores both dependencies, then registers every rule. FluentValidation runs rules in
		/// registration order, so the order of the calls below is the order of failures in the
		/// result.
		/// </summary>
		public IsALoan(
			IValidationRepository validationRepository,
			ISecurityContextProvider siteToken)
		{
			this.validationRepository = validationRepository;
			this.siteToken = siteToken;



			// GetType() compares the exact runtime type. An instance of a class derived from Loan
			// fails this check, so none of the nested rules run and validation returns no errors
			// for it.
			When(model => model.GetType() == typeof(Loan), () => 
			{
				// Each call registers its rule inside this block. FluentValidation combines nested
				// conditions, so a property rule runs only when both the type check and the rule's
				// own condition hold.
				rule_for_Title_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_Type_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_ContractNumber_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_Amount_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_PayableAmount_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_InterestRate_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_Term_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_StartDate_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_EndDate_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_Source_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_Provider_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_PersonId_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_InterestAmount_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				// PaymentFrequency, like Type, has no condition of its own, so every exact Loan
				// instance is checked for it.
				rule_for_PaymentFrequency_cascade_stop_rule_1_when_condition();
				rule_for_InstallmentAmount_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_Description_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_Notes_cascade_stop_rule_1_rule_2_when_condition();
				rule_for_ConnectedAsset_cascade_stop_rule_1_when_condition();
				rule_for_PaidTillNow_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_AmountLeft_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_DownPayment_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_ValueOfTradeIn_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_Collateral_cascade_stop_rule_1_rule_2_when_condition();
				rule_for_ResidualValue_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_MoneyFactor_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_InterestOnlyPeriod_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_AmountPayableAfterIOPeriod_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_ProductPartnerDescription_cascade_stop_rule_1_rule_2_when_condition();
				rule_for_RemainingAmount_cascade_stop_rule_1_rule_2_rule_3_when_condition();
				rule_for_ExtraPayment_cascade_stop_rule_1_rule_2_when_condition();
			});


		}

		


		//ref: https://docs.fluentvalidation.net/en/latest/condition.html#conditions-using-a	dditional-context

		private bool IsLoginUser(EntityBase arg1, string arg2)
		{
			// Returns true exactly when the current security context has a non-null UserId. Both
			// parameters are ignored; only the context fetched at call time matters.
			return siteToken.GetSecurityContext().UserId == null ? false : true;
		}


		/// <summary>
		/// Runs every rule registered in the constructor against the entity and returns
		/// FluentValidation's result. IsValid is true only if no rule failed, and each error
		/// carries the message key set by WithMessage.
		/// </summary>
		public override FluentValidation.Results.ValidationResult IsSatisfiedby(Loan entity)
		{

			// Validate walks the rules in registration order. With CascadeMode.Stop, a property
			// contributes at most one error, so a fully invalid Loan yields at most one error per
			// registered property.
			return Validate(entity);
		}














		

		/// <summary>
		/// Title is checked only when non-empty: first IsLengthMinOne, then IsLengthMaxFifty,
		/// stopping at the first failure. For example, Title = null skips the rule entirely and
		/// adds no error.
		/// </summary>
		private void rule_for_Title_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			// string.IsNullOrEmpty treats null and "" alike. A blank Title is therefore accepted
			// without any check, and only strings with at least one character reach the helpers.
			this.When(p => !string.IsNullOrEmpty(p.Title), () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.Title).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsLengthMinOne)
						.WithMessage("ERR_MSG_MIN_LENGTH_ONE")
							.Must(ValidatorHelpers.IsLengthMaxFifty)
								.WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// Type has no guard, so its single IsValid check runs for every Loan and reports
		/// "ERR_MSG_REQUIRED" on failure. With only one Must, the Stop cascade has nothing further
		/// to skip.
		/// </summary>
		private void rule_for_Type_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
		
			//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode

			RuleFor(p => p.Type).Cascade(CascadeMode.Stop)
				
					.Must(ValidatorHelpers.IsValid)
						.WithMessage("ERR_MSG_REQUIRED");

				
			 //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// Same guard shape as Title, but the upper check is IsLengthMaxThirty, reported as
		/// "ERR_MSG_MAX_LENGTH_THIRTY".
		/// </summary>
		private void rule_for_ContractNumber_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			this.When(p => !string.IsNullOrEmpty(p.ContractNumber), () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.ContractNumber).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsLengthMinOne)
						.WithMessage("ERR_MSG_MIN_LENGTH_ONE")
							.Must(ValidatorHelpers.IsLengthMaxThirty)
								.WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// Amount uses IsPositiveValue as its lower check and IsValueMaxTenDigit as its upper
		/// check.
		/// </summary>
		private void rule_for_Amount_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			// HasValue is evaluated before .Value, so a null short-circuits and .Value is never
			// read. Amount = null or double.NaN skips the rule. Amount = -5 reaches
			// IsPositiveValue, and if that fails only "ERR_MSG_MINIMUM_VALUE_ZERO" is reported,
			// because Stop skips the ten-digit check.
			this.When(p => p.Amount.HasValue && !double.IsNaN(p.Amount.Value) , () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.Amount).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsPositiveValue)
						.WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
							.Must(ValidatorHelpers.IsValueMaxTenDigit)
								.WithMessage("ERR_MSG_MAXIMUM_VALUE_TEN_DIGIT");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// PayableAmount uses IsValueMinMinusEightDigit for its lower check instead of
		/// IsPositiveValue, paired with the same ten-digit upper helper as Amount.
		/// </summary>
		private void rule_for_PayableAmount_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			this.When(p => p.PayableAmount.HasValue && !double.IsNaN(p.PayableAmount.Value) , () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.PayableAmount).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsValueMinMinusEightDigit)
						.WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
							.Must(ValidatorHelpers.IsValueMaxTenDigit)
								.WithMessage("ERR_MSG_MAXIMUM_VALUE_TEN_DIGIT");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// InterestRate uses IsPositiveValue and then IsValueMaxTwentyFive; a failure of the second
		/// is reported as "ERR_MSG_MAXIMUM_VALUE_TWENTY_FIVE".
		/// </summary>
		private void rule_for_InterestRate_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			this.When(p => p.InterestRate.HasValue && !double.IsNaN(p.InterestRate.Value) , () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.InterestRate).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsPositiveValue)
						.WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
							.Must(ValidatorHelpers.IsValueMaxTwentyFive)
								.WithMessage("ERR_MSG_MAXIMUM_VALUE_TWENTY_FIVE");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// Term uses IsPositiveIntValue and then IsValueMaxEightDigit.
		/// </summary>
		private void rule_for_Term_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			// Term goes straight into double.IsNaN, with no HasValue test, so NaN is the only
			// value that skips the rule. Every other value, zero included, is passed to both
			// helpers.
			this.When(p => !double.IsNaN(p.Term) , () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.Term).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsPositiveIntValue)
						.WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
							.Must(ValidatorHelpers.IsValueMaxEightDigit)
								.WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// StartDate is guarded only by HasValue, then checked once by IsValidDateTime. The date is
		/// not compared with EndDate here; each date is validated on its own.
		/// </summary>
		private void rule_for_StartDate_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			this.When(p => p.StartDate.HasValue, () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.StartDate).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsValidDateTime)
						.WithMessage("ERR_MSG_INVALID_DATE");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// Mirrors StartDate: a present EndDate gets one IsValidDateTime check, and a null EndDate
		/// is skipped.
		/// </summary>
		private void rule_for_EndDate_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			this.When(p => p.EndDate.HasValue, () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.EndDate).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsValidDateTime)
						.WithMessage("ERR_MSG_INVALID_DATE");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// Source follows the ContractNumber pattern: non-empty values go through IsLengthMinOne
		/// and then IsLengthMaxThirty.
		/// </summary>
		private void rule_for_Source_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			this.When(p => !string.IsNullOrEmpty(p.Source), () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.Source).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsLengthMinOne)
						.WithMessage("ERR_MSG_MIN_LENGTH_ONE")
							.Must(ValidatorHelpers.IsLengthMaxThirty)
								.WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// Provider uses the same thirty-character pattern as Source and ContractNumber, with the
		/// same message keys.
		/// </summary>
		private void rule_for_Provider_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			this.When(p => !string.IsNullOrEmpty(p.Provider), () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.Provider).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsLengthMinOne)
						.WithMessage("ERR_MSG_MIN_LENGTH_ONE")
							.Must(ValidatorHelpers.IsLengthMaxThirty)
								.WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// A non-empty PersonId goes to IsValidGuid and fails with "ERR_MSG_INVALID_ID". A null or
		/// empty PersonId is accepted without a check.
		/// </summary>
		private void rule_for_PersonId_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			this.When(p => !string.IsNullOrEmpty(p.PersonId), () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.PersonId).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsValidGuid)
						.WithMessage("ERR_MSG_INVALID_ID");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// InterestAmount pairs IsValueMinMinusEightDigit with IsValueMaxEighteenDigit, a wider
		/// upper helper than the ten-digit one used for Amount.
		/// </summary>
		private void rule_for_InterestAmount_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			this.When(p => p.InterestAmount.HasValue && !double.IsNaN(p.InterestAmount.Value) , () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.InterestAmount).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsValueMinMinusEightDigit)
						.WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
							.Must(ValidatorHelpers.IsValueMaxEighteenDigit)
								.WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// Unconditional required check. A PaymentFrequency failing IsValid yields
		/// "ERR_MSG_REQUIRED" whatever the other properties hold.
		/// </summary>
		private void rule_for_PaymentFrequency_cascade_stop_rule_1_when_condition()
		{
		
			//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode

			RuleFor(p => p.PaymentFrequency).Cascade(CascadeMode.Stop)
				
					.Must(ValidatorHelpers.IsValid)
						.WithMessage("ERR_MSG_REQUIRED");

				
			 //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// InstallmentAmount skips null and NaN, then applies IsValueMinMinusEightDigit followed by
		/// IsValueMaxTenDigit.
		/// </summary>
		private void rule_for_InstallmentAmount_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			this.When(p => p.InstallmentAmount.HasValue && !double.IsNaN(p.InstallmentAmount.Value) , () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.InstallmentAmount).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsValueMinMinusEightDigit)
						.WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
							.Must(ValidatorHelpers.IsValueMaxTenDigit)
								.WithMessage("ERR_MSG_MAXIMUM_VALUE_TEN_DIGIT");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// Description allows the largest text of the string rules: IsLengthMinOne, then
		/// IsLengthMaxTwentyFiveHundred.
		/// </summary>
		private void rule_for_Description_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			this.When(p => !string.IsNullOrEmpty(p.Description), () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.Description).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsLengthMinOne)
						.WithMessage("ERR_MSG_MIN_LENGTH_ONE")
							.Must(ValidatorHelpers.IsLengthMaxTwentyFiveHundred)
								.WithMessage("ERR_MSG_MAX_LENGTH_TWENTY_FIVE_HUNDRED");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// Notes has a higher minimum than the other strings. For example, "ok" is non-empty,
		/// passes the guard and reaches IsLengthMinTen; if that fails, only
		/// "ERR_MSG_MIN_LENGTH_TEN" is reported and IsLengthMaxOneThousand is not run.
		/// </summary>
		private void rule_for_Notes_cascade_stop_rule_1_rule_2_when_condition()
		{
			this.When(p => !string.IsNullOrEmpty(p.Notes), () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.Notes).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsLengthMinTen)
						.WithMessage("ERR_MSG_MIN_LENGTH_TEN")
							.Must(ValidatorHelpers.IsLengthMaxOneThousand)
								.WithMessage("ERR_MSG_MAX_LENGTH_ONE_THOUSAND");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// ConnectedAsset is handled like PersonId: one IsValidGuid check, applied only when the
		/// string is non-empty.
		/// </summary>
		private void rule_for_ConnectedAsset_cascade_stop_rule_1_when_condition()
		{
			this.When(p => !string.IsNullOrEmpty(p.ConnectedAsset), () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.ConnectedAsset).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsValidGuid)
						.WithMessage("ERR_MSG_INVALID_ID");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// PaidTillNow skips null and NaN, then applies the minus-eight-digit lower helper and the
		/// eighteen-digit upper helper.
		/// </summary>
		private void rule_for_PaidTillNow_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			this.When(p => p.PaidTillNow.HasValue && !double.IsNaN(p.PaidTillNow.Value) , () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.PaidTillNow).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsValueMinMinusEightDigit)
						.WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
							.Must(ValidatorHelpers.IsValueMaxEighteenDigit)
								.WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// AmountLeft uses the same guard and helper pair as PaidTillNow, with the same message
		/// keys.
		/// </summary>
		private void rule_for_AmountLeft_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			this.When(p => p.AmountLeft.HasValue && !double.IsNaN(p.AmountLeft.Value) , () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.AmountLeft).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsValueMinMinusEightDigit)
						.WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
							.Must(ValidatorHelpers.IsValueMaxEighteenDigit)
								.WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// DownPayment uses IsPositiveValue and then IsValueMaxEightDigit, a narrower upper helper
		/// than the ten-digit one used for Amount.
		/// </summary>
		private void rule_for_DownPayment_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			this.When(p => p.DownPayment.HasValue && !double.IsNaN(p.DownPayment.Value) , () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.DownPayment).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsPositiveValue)
						.WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
							.Must(ValidatorHelpers.IsValueMaxEightDigit)
								.WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// ValueOfTradeIn uses the same positive and eight-digit pair as DownPayment.
		/// </summary>
		private void rule_for_ValueOfTradeIn_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			this.When(p => p.ValueOfTradeIn.HasValue && !double.IsNaN(p.ValueOfTradeIn.Value) , () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.ValueOfTradeIn).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsPositiveValue)
						.WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
							.Must(ValidatorHelpers.IsValueMaxEightDigit)
								.WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// Collateral reuses the thirty-character string pattern: IsLengthMinOne, then
		/// IsLengthMaxThirty, only for non-empty values.
		/// </summary>
		private void rule_for_Collateral_cascade_stop_rule_1_rule_2_when_condition()
		{
			this.When(p => !string.IsNullOrEmpty(p.Collateral), () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.Collateral).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsLengthMinOne)
						.WithMessage("ERR_MSG_MIN_LENGTH_ONE")
							.Must(ValidatorHelpers.IsLengthMaxThirty)
								.WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// ResidualValue skips null and NaN, then applies IsPositiveValue and IsValueMaxEightDigit.
		/// </summary>
		private void rule_for_ResidualValue_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			this.When(p => p.ResidualValue.HasValue && !double.IsNaN(p.ResidualValue.Value) , () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.ResidualValue).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsPositiveValue)
						.WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
							.Must(ValidatorHelpers.IsValueMaxEightDigit)
								.WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// MoneyFactor uses the minus-eight-digit and eighteen-digit pair, like InterestAmount.
		/// </summary>
		private void rule_for_MoneyFactor_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			this.When(p => p.MoneyFactor.HasValue && !double.IsNaN(p.MoneyFactor.Value) , () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.MoneyFactor).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsValueMinMinusEightDigit)
						.WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
							.Must(ValidatorHelpers.IsValueMaxEighteenDigit)
								.WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// InterestOnlyPeriod uses IsPositiveIntValue, then IsValueMaxOneHundred, reported as
		/// "ERR_MSG_MAXIMUM_VALUE_ONE_HUNDRED" on failure.
		/// </summary>
		private void rule_for_InterestOnlyPeriod_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			// As with Term, there is no HasValue test: only NaN skips the rule, and every other
			// value reaches both helpers.
			this.When(p => !double.IsNaN(p.InterestOnlyPeriod) , () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.InterestOnlyPeriod).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsPositiveIntValue)
						.WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
							.Must(ValidatorHelpers.IsValueMaxOneHundred)
								.WithMessage("ERR_MSG_MAXIMUM_VALUE_ONE_HUNDRED");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// AmountPayableAfterIOPeriod skips null and NaN, then applies the minus-eight-digit and
		/// eighteen-digit helpers.
		/// </summary>
		private void rule_for_AmountPayableAfterIOPeriod_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			this.When(p => p.AmountPayableAfterIOPeriod.HasValue && !double.IsNaN(p.AmountPayableAfterIOPeriod.Value) , () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.AmountPayableAfterIOPeriod).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsValueMinMinusEightDigit)
						.WithMessage("ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")
							.Must(ValidatorHelpers.IsValueMaxEighteenDigit)
								.WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// ProductPartnerDescription has the same bounds as Title: IsLengthMinOne, then
		/// IsLengthMaxFifty.
		/// </summary>
		private void rule_for_ProductPartnerDescription_cascade_stop_rule_1_rule_2_when_condition()
		{
			this.When(p => !string.IsNullOrEmpty(p.ProductPartnerDescription), () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.ProductPartnerDescription).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsLengthMinOne)
						.WithMessage("ERR_MSG_MIN_LENGTH_ONE")
							.Must(ValidatorHelpers.IsLengthMaxFifty)
								.WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// RemainingAmount uses IsPositiveValue and IsValueMaxTenDigit, the same pair as Amount.
		/// </summary>
		private void rule_for_RemainingAmount_cascade_stop_rule_1_rule_2_rule_3_when_condition()
		{
			this.When(p => p.RemainingAmount.HasValue && !double.IsNaN(p.RemainingAmount.Value) , () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.RemainingAmount).Cascade(CascadeMode.Stop)
					.Must(ValidatorHelpers.IsPositiveValue)
						.WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
							.Must(ValidatorHelpers.IsValueMaxTenDigit)
								.WithMessage("ERR_MSG_MAXIMUM_VALUE_TEN_DIGIT");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






		

		/// <summary>
		/// ExtraPayment has a single Must and no lower-bound helper. Any non-null, non-NaN value is
		/// checked only by IsValueMaxTenDigit, so CascadeMode.Stop has nothing further to skip.
		/// </summary>
		private void rule_for_ExtraPayment_cascade_stop_rule_1_rule_2_when_condition()
		{
			this.When(p => p.ExtraPayment.HasValue && !double.IsNaN(p.ExtraPayment.Value) , () => 
			{
				//ref: https://docs.fluentvalidation.net/en/latest/configuring.html#cascade-mode
			
				RuleFor(p => p.ExtraPayment).Cascade(CascadeMode.Stop)
					
						.Must(ValidatorHelpers.IsValueMaxTenDigit)
							.WithMessage("ERR_MSG_MAXIMUM_VALUE_TEN_DIGIT");

				
			}); //ref: https://docs.fluentvalidation.net/en/latest/conditions.html

		}






	}	
}
