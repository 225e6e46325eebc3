/*
 * Checks a SOLTEDEXProduct: the constructor registers one rule per field plus one rule that
 * compares two fields, and IsSatisfiedby runs them through Validate and returns every failure in
 * one ValidationResult. Reference and string fields are checked only when they hold a value.
 * Double fields treat NaN as absent, so their rules are skipped for NaN. Every per-field failure
 * carries the key ERR_MSG_REQUIRED, while the cross-field rule uses literal text.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.NTUser;
using Dalsalix.Ecap.Entities.PrimaryEntities.PIM;
using Dalsalix.Ecap.Entities.PrimaryEntities.Redis;
using Dalsalix.Ecap.Entities.PrimaryEntities.SLSN;
using Dalsalix.Ecap.Entities.PrimaryEntities.User;
using Dalsalix.Ecap.GraphQL.TagValidator;

namespace TagValidators
{
    public class IsASLNProduct : ITagSpecificValidator<SOLTEDEXProduct>
    {
        public IsASLNProduct()
        {
                // The When after NotNull gates that validator, so the rule runs only for a
                // non-null value and a null field is skipped rather than reported.
                RuleFor(p => p.ACIdentifier)
                    .NotNull().When(p => p.ACIdentifier != null)
                    .WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.SCName)
                .NotNull().When(p => p.SCName != null)
                .WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.SCValue)
                    .NotNull().When(p => p.SCValue != null)
                    .WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.SCIdentifier)
                    .NotNull().When(p => p.SCIdentifier != null)
                    .WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.CCName)
                    .NotNull().When(p => p.CCName != null)
                    .WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.CCValue)
                    .NotNull().When(p => p.CCValue != null)
                    .WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.CCIdentifier)
                    .NotNull().When(p => p.CCIdentifier != null)
                    .WithMessage("ERR_MSG_REQUIRED");

                // The condition is the field's own value, so this rule runs only when
                // IsWaiverWaitingPeriodHospitalStay is true; false skips it.
                RuleFor(p => p.IsWaiverWaitingPeriodHospitalStay)
                    .NotNull().When(p => p.IsWaiverWaitingPeriodHospitalStay)
                    .WithMessage("ERR_MSG_REQUIRED");

               RuleFor(p => p.PaymentTime)
                   .NotNull().When(p => p.PaymentTime != null)
                    .WithMessage("ERR_MSG_REQUIRED");

               RuleFor(p => p.CoverageType)
                    .NotNull().When(p => p.CoverageType != null)
                     .WithMessage("ERR_MSG_REQUIRED");

               // From here most numeric fields are gated with !double.IsNaN, so a NaN amount
               // produces no message, while 0 and negative amounts are still evaluated.
               RuleFor(p => p.SumInsuredAccidentDisability)
                   .NotNull().When(p => !double.IsNaN(p.SumInsuredAccidentDisability))
                     .WithMessage("ERR_MSG_REQUIRED");

               RuleFor(p => p.AdditionalSumInsuredTopDivsu)
                   .NotNull().When(p => !double.IsNaN(p.AdditionalSumInsuredTopDivsu))
                    .WithMessage("ERR_MSG_REQUIRED");

               RuleFor(p => p.SumInsuredAccidentalDeath)
                   .NotNull().When(p => !double.IsNaN(p.SumInsuredAccidentalDeath))
                   .WithMessage("ERR_MSG_REQUIRED");

               RuleFor(p => p.AccidentCosts)
                   .NotNull().When(p => !double.IsNaN(p.AccidentCosts))
                   .WithMessage("ERR_MSG_REQUIRED");

               RuleFor(p => p.RecoveryCosts)
                   .NotNull().When(p => !double.IsNaN(p.RecoveryCosts))
                    .WithMessage("ERR_MSG_REQUIRED");

               RuleFor(p => p.HospitalAllowance)
                   .NotNull().When(p => !double.IsNaN(p.HospitalAllowance))
                   .WithMessage("ERR_MSG_REQUIRED");

               RuleFor(p => p.DailyAllowanceWorkingPeopleHome)
                   .NotNull().When(p => !double.IsNaN(p.DailyAllowanceWorkingPeopleHome))
                   .WithMessage("ERR_MSG_REQUIRED");

               RuleFor(p => p.RecoveryMoney)
                   .NotNull().When(p => !double.IsNaN(p.RecoveryMoney))
                   .WithMessage("ERR_MSG_REQUIRED");

               RuleFor(p => p.PainMoney)
                   .NotNull().When(p => !double.IsNaN(p.PainMoney))
                   .WithMessage("ERR_MSG_REQUIRED");

               RuleFor(p => p.FixedCosts)
                   .NotNull().When(p => !double.IsNaN(p.FixedCosts))
                   .WithMessage("ERR_MSG_REQUIRED");

               RuleFor(p => p.ImmediateSupportCosts) 
                   .NotNull().When(p => !double.IsNaN(p.ImmediateSupportCosts))
                   .WithMessage("ERR_MSG_REQUIRED");

               RuleFor(p => p.SumInsuredAccidentPension)
                   .NotNull().When(p => !double.IsNaN(p.SumInsuredAccidentPension))
                   .WithMessage("ERR_MSG_REQUIRED");

               RuleFor(p => p.BenefitDegreeDisabilityPercentage)
                   .NotNull().When(p => !double.IsNaN(p.BenefitDegreeDisabilityPercentage))
                   .WithMessage("ERR_MSG_REQUIRED");

               RuleFor(p => p.PaymentMethod)
                   .NotNull().When(p => p.PaymentMethod != null)
                   .WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.CoverageTerm)
                    .NotNull().When(p => !double.IsNaN(p.CoverageTerm))
                   .WithMessage("ERR_MSG_REQUIRED");

                // IsNullOrEmpty gates this field, so both null and an empty string skip the rule,
                // unlike the plain null gates on the other fields.
                RuleFor(p => p.VehicleType)
                  .NotNull().When(p => !string.IsNullOrEmpty(p.VehicleType))
                  .WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.ProvinceRegionPeople)
                 .NotNull().When(p => p.ProvinceRegionPeople != null)
                 .WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.SpecialClassMatch)
                 .NotNull().When(p => p.SpecialClassMatch != null)
                 .WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.AmountDailyAllowance)
                  .NotNull().When(p => !double.IsNaN(p.AmountDailyAllowance))
                 .WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.BenefitType)
                 .NotNull().When(p => p.BenefitType != null)
                 .WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.OutpatientCostAbsorptionPercentage)
                   .NotNull().When(p => !double.IsNaN(p.OutpatientCostAbsorptionPercentage))
                  .WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.MinimumSumPerYear)
                   .NotNull().When(p => !double.IsNaN(p.MinimumSumPerYear))
                  .WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.CareMoney)
                  .NotNull().When(p => !double.IsNaN(p.CareMoney))
                 .WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.AdditionalDentalCostPercentage)
                   .NotNull().When(p => !double.IsNaN(p.AdditionalDentalCostPercentage))
                  .WithMessage("ERR_MSG_REQUIRED");
       

                // Each civil protection bound is checked on its own here and then against the
                // other bound in the whole-product rule below.
                RuleFor(p => p.InsuredCivilProtectionMin)
                  .NotNull().When(p => !double.IsNaN(p.InsuredCivilProtectionMin))
                 .WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.InsuredCivilProtectionMax)
                 .NotNull().When(p => !double.IsNaN(p.InsuredCivilProtectionMax))
                .WithMessage("ERR_MSG_REQUIRED");


                // The rule applies to the whole product and fails only when both bounds are
                // numbers and Max is below Min. For example, Min 100 with Max 50 fails with
                // "Invalid Min and Max Properties". Min 100 with Max 100 passes because equal
                // bounds are allowed. Min NaN with Max 50 passes because one bound is absent.
                RuleFor(p => p)
               .Must(p =>
               {
                   if (!double.IsNaN(p.InsuredCivilProtectionMax) && !double.IsNaN(p.InsuredCivilProtectionMin))
                   {
                       if (p.InsuredCivilProtectionMax < p.InsuredCivilProtectionMin)
                       {
                           return false;
                       }
                       else return true;
                   }
                   return true; // Valid
                   
               }).WithMessage("Invalid Min and Max Properties");


            // These rules are declared after the cross-field check, so their failures follow its
            // failure in the result's error list.
            RuleFor(p => p.PersonalLiabilityAdditionalPeople)
                  .NotNull().When(p => !double.IsNaN(p.PersonalLiabilityAdditionalPeople))
				  .WithMessage("ERR_MSG_REQUIRED");
               
            RuleFor(p => p.FloodRiskZoneMatchYears)
                     .NotNull().When(p => !double.IsNaN(p.FloodRiskZoneMatchYears))
                     .WithMessage("ERR_MSG_REQUIRED");
        }

        /// <summary>
        /// Runs every rule registered in the constructor against the entity. Failures are collected
        /// into the returned ValidationResult rather than thrown, so callers must inspect IsValid
        /// and Errors.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SOLTEDEXProduct entity)
        {
            return Validate(entity);
        }
    }
}
