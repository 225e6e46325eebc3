/*
 * Checks an InvestmentBond before it is accepted: required company fields, maximum text lengths,
 * subscription and indicative dates against the current clock, rating, and minimum financing
 * volume. The constructor registers every rule once, inside a single When block, so the rules only
 * run when the entity's runtime type is exactly InvestmentBond. Callers go through IsSatisfiedby,
 * which runs Validate on the entity and returns the collected failures with their BONDS.VALIDATORS
 * message strings. The small private predicates turn the Limit values into pass/fail checks and
 * are shared across several rules.
 */
using System;
using FluentValidation;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.CreditWorld;

namespace TagValidators.TagBasedValidators.LorraNo
{
    public class IsAnInvestmentBondTagValidator:ITagSpecificValidator
    {
        /// <summary>
        /// Limits for the predicates below, each cast to int at its point of use; Five serves both
        /// as a string length limit and as the highest allowed Rating.
        /// </summary>
        public enum Limit{
            Hundred=100,
            Fifty=50,
            Five=5,
            TwoFifty=250,
            Thirty=30,
            /// <summary>
            /// Compared against a double FinancingVolume, so the int 50000 is widened to 50000.0
            /// before comparison.
            /// </summary>
            MinInvestment=50000
        }

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsAnInvestmentBondTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // GetType() equality is an exact match, so an instance of a type derived from
            // InvestmentBond skips all of these rules and validates with no errors from them.
            When(
                model => model.GetType() == typeof(InvestmentBond),
                () =>
                {

                    #region Checking CompanyName
                    // CompanyName and Adress are required: null or empty fails, as does anything
                    // longer than 100 characters.
                    RuleFor(model => ((InvestmentBond)model).CompanyName)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsNotNullAndMaxLengthHundred)
                        .WithMessage("BONDS.VALIDATORS.COMPANY_NAME");
                    #endregion

                    #region Checking CompanyAddress
                    RuleFor(model => ((InvestmentBond)model).Adress)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsNotNullAndMaxLengthHundred)
                        .WithMessage("BONDS.VALIDATORS.COMPANY_ADDRESS");
                    #endregion

                    #region Checking Business
                    // Business and Sales are optional: null or empty passes, and only lengths
                    // above 250 fail.
                    RuleFor(model => ((InvestmentBond)model).Business)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsMaxLengthTwoFifty)
                        .WithMessage("BONDS.VALIDATORS.BUSINESS");
                    #endregion

                    #region Checking Sales
                    RuleFor(model => ((InvestmentBond)model).Sales)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsMaxLengthTwoFifty)
                        .WithMessage("BONDS.VALIDATORS.SALES");
                    #endregion

                    #region Checking Summary
                    RuleFor(model => ((InvestmentBond)model).Summary)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsMaxLengthHundred)
                        .WithMessage("BONDS.VALIDATORS.SUMMARY");
                    #endregion

                    #region Checking RegistrationNo
                    RuleFor(model => ((InvestmentBond)model).RegistrationNumber)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsMaxLengthFifty)
                        .WithMessage("BONDS.VALIDATORS.REGISTRATION_NO");
                    #endregion

                    #region Checking NoOfEmployees
                    // NoOfEmployees is checked as a string, so only its length (at most 30) is
                    // tested, not a numeric value.
                    RuleFor(model => ((InvestmentBond)model).NoOfEmployees)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsMaxLengthThirty)
                        .WithMessage("BONDS.VALIDATORS.NO_OF_EMPLOYEES");
                    #endregion

                    #region Checking Profit
                    RuleFor(model => ((InvestmentBond)model).Profit)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsMaxLengthHundred)
                        .WithMessage("BONDS.VALIDATORS.PROFIT");
                    #endregion

                    #region Checking Various
                    RuleFor(model => ((InvestmentBond)model).Various)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsMaxLengthHundred)
                        .WithMessage("BONDS.VALIDATORS.VARIOUS");
                    #endregion

                    #region Checking BondName
                    RuleFor(model => ((InvestmentBond)model).BondName)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsMaxLengthFifty)
                        .WithMessage("BONDS.VALIDATORS.BOND_NAME");
                    #endregion

                    #region Checking EndOfSubscriptionDate
                    // A DateTime.MinValue here counts as "not set" and fails, so this date is
                    // effectively required and must not lie before DateTime.Now at the moment of
                    // validation.
                    RuleFor(model => ((InvestmentBond)model).EndOfSubscriptionDate)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsEndOfSubscriptionDateValid)
                        .WithMessage("BONDS.VALIDATORS.END_OF_SUBSCRIPTION_DATE");
                    #endregion

                    #region Checking IndicativeStartDate
                    // The whole model is passed because the start date check compares two
                    // properties; the same reason applies to the indicative end date rule below.
                    RuleFor(model => ((InvestmentBond)model))
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsIndicativeStartDateValid)
                        .WithMessage("BONDS.VALIDATORS.INDICATIVE_START_DATE");
                    #endregion

                    #region Checking IndicativeEndDate
                    RuleFor(model => ((InvestmentBond)model))
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsIndicativeEndDateValid)
                        .WithMessage("BONDS.VALIDATORS.INDICATIVE_END_DATE");
                    #endregion

                    #region Checking Rating
                    // Only an upper bound is tested: 5 passes, 6 fails.
                    RuleFor(model => ((InvestmentBond)model).Rating)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsMaxValueFive)
                        .WithMessage("BONDS.VALIDATORS.RATING");
                    #endregion

                    #region Checking FinancingVolume
                    // 50000 passes and 49999.99 fails.
                    RuleFor(model => ((InvestmentBond)model).FinancingVolume)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsFinancingVolumeValid)
                        .WithMessage("BONDS.VALIDATORS.FINANCING_VOLUME");
                    #endregion

                    #region Checking FinancingPurpose
                    // Required like CompanyName, but with the longer 250 character limit.
                    RuleFor(model => ((InvestmentBond)model).FinancingPurpose)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsNotNullAndMaxLengthTwoFifty)
                        .WithMessage("BONDS.VALIDATORS.FINANCING_PURPOSE");
                    #endregion
               });
        }

        /// <summary>
        /// Null or empty fails; otherwise the length must not exceed 100, so a 100 character value
        /// passes and a 101 character value fails.
        /// </summary>
        private bool IsNotNullAndMaxLengthHundred(string arg)
        {
            return !string.IsNullOrEmpty(arg) && (!(arg.Length > (int)Limit.Hundred));
        }

        private bool IsNotNullAndMaxLengthThirty(string arg)
        {
            return !string.IsNullOrEmpty(arg) && (!(arg.Length > (int)Limit.Thirty));
        }

        private bool IsNotNullAndMaxLengthFifty(string arg)
        {
            return !string.IsNullOrEmpty(arg) && (!(arg.Length > (int)Limit.Fifty));
        }

        private bool IsNotNullAndMaxLengthFive(string arg)
        {
            return !string.IsNullOrEmpty(arg) && (!(arg.Length > (int)Limit.Five));
        }

        private bool IsNotNullAndMaxLengthTwoFifty(string arg)
        {
            return !string.IsNullOrEmpty(arg) && (!(arg.Length > (int)Limit.TwoFifty));
        }

        /// <summary>
        /// Null or empty passes; otherwise the length must not exceed 100, unlike the IsNotNull
        /// variants above, which reject empty input.
        /// </summary>
        private bool IsMaxLengthHundred(string arg)
        {
            return string.IsNullOrEmpty(arg) || (!(arg.Length > (int)Limit.Hundred));
        }

        private bool IsMaxLengthThirty(string arg)
        {
            return string.IsNullOrEmpty(arg) || (!(arg.Length > (int)Limit.Thirty));
        }

        private bool IsMaxLengthFive(string arg)
        {
            return string.IsNullOrEmpty(arg) || (!(arg.Length > (int)Limit.Five));
        }

        private bool IsMaxLengthFifty(string arg)
        {
            return string.IsNullOrEmpty(arg) || (!(arg.Length > (int)Limit.Fifty));
        }

        private bool IsMaxLengthTwoFifty(string arg)
        {
            return string.IsNullOrEmpty(arg) || (!(arg.Length > (int)Limit.TwoFifty));
        }

        private bool IsMaxValueFive(int arg)
        {
            return arg <= (int)Limit.Five;
        }

        /// <summary>
        /// Passes whenever either date is DateTime.MinValue, since without both there is nothing to
        /// compare; the other rules deal with missing dates.
        /// </summary>
        private bool IsIndicativeStartDateValid(EntityBase arg){
            var returnValue = true;
            if (((InvestmentBond)arg).IndicativeStartDate != DateTime.MinValue && ((InvestmentBond)arg).EndOfSubscriptionDate != DateTime.MinValue)
            {
                var dateTimeNow = DateTime.Now;
                // With EndOfSubscriptionDate on the 10th and IndicativeStartDate on the 9th, this
                // fails; a start on the 10th or later passes, provided it is not before now.
                if ((((InvestmentBond)arg).IndicativeStartDate < dateTimeNow) || (((InvestmentBond)arg).IndicativeStartDate < ((InvestmentBond)arg).EndOfSubscriptionDate))
                {
                    returnValue = false;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Rejects the unset DateTime.MinValue and any date before the current local time; a value
        /// equal to now passes.
        /// </summary>
        private bool IsEndOfSubscriptionDateValid(DateTime dt)
        {
            if (dt != DateTime.MinValue)
            {
                var dateTimeNow = DateTime.Now;
                return dt >= dateTimeNow;
            }
            return false;
        }

        /// <summary>
        /// Skipped unless both indicative dates are set; an end equal to the start passes, and only
        /// an end strictly before the start fails.
        /// </summary>
        private bool IsIndicativeEndDateValid(EntityBase arg)
        {
            var returnValue = true;
            if (((InvestmentBond)arg).IndicativeEndDate != DateTime.MinValue && ((InvestmentBond)arg).IndicativeStartDate != DateTime.MinValue)
            {
                if (((InvestmentBond)arg).IndicativeEndDate < ((InvestmentBond)arg).IndicativeStartDate)
                {
                    returnValue = false;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Inclusive lower bound on the requested financing volume.
        /// </summary>
        private bool IsFinancingVolumeValid(double arg)
        {
            return (arg >= ((int)Limit.MinInvestment));
        }

        /// <summary>
        /// Runs every rule registered in the constructor; for a non-InvestmentBond entity, the When
        /// condition is false, so none of them apply.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
