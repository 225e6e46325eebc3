/*
 * Checks that the limits of a GuranteeOption entity are consistent, using one FluentValidation
 * rule that applies only when the validated object is exactly a GuranteeOption. The predicate
 * converts nine values to int. For each of the advance, maintenance, performance and special
 * categories, it requires a non-negative per-bond limit no larger than that category's guarantee
 * limit. It then requires the total limit to cover the largest category limit. Any of these
 * failures yields the one message attached to the rule.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using System;

namespace TagValidators.TagBasedValidators.Rentador
{
    class GCGuaranteeOptions : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;

        public GCGuaranteeOptions(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // The exact type match leaves subclasses out and ensures that the as-cast in the
            // predicate does not yield null.
            When(model => model.GetType() == typeof(GuranteeOption), guaranteeOptionRules);
        }

        private bool guaranteeOptionValidations(IEntity arg)
        {
            GuranteeOption guranteeOption = arg as GuranteeOption;
            int advanceGuranteeLimit= System.Convert.ToInt32(guranteeOption.AdvanceGuranteeLimit);
            int advanceLimitPerBond= System.Convert.ToInt32(guranteeOption.AdvanceLimitPerBond);
            int performanceGuranteeLimit = System.Convert.ToInt32(guranteeOption.PerformanceGuranteeLimit);
            int performanceLimitPerBond = System.Convert.ToInt32(guranteeOption.PerformanceLimitPerBond);
            int maintenanceGuranteeLimit = System.Convert.ToInt32(guranteeOption.MaintenanceGuranteeLimit);
            int maintenanceLimitPerBond = System.Convert.ToInt32(guranteeOption.MaintenanceLimitPerBond);
            int specialGuranteeLimit = System.Convert.ToInt32(guranteeOption.SpecialGuranteeLimit);
            int specialLimitPerBond = System.Convert.ToInt32(guranteeOption.SpecialLimitPerBond);
            int totalLimit = System.Convert.ToInt32(guranteeOption.TotalLimit);

            // Categories are tested in the order advance, maintenance, performance, special, and
            // the first failure returns false. Because each per-bond limit must be at least 0 and
            // at most its category limit, the category limit is then non-negative too.
            if ((!(advanceGuranteeLimit >= advanceLimitPerBond && advanceGuranteeLimit >= 0) || advanceLimitPerBond<0))
                return false;
            else if ((!(maintenanceGuranteeLimit >= maintenanceLimitPerBond && maintenanceGuranteeLimit >= 0) || maintenanceLimitPerBond<0))
                return false;
            else if ((!(performanceGuranteeLimit >= performanceLimitPerBond && performanceGuranteeLimit >= 0) || performanceLimitPerBond<0))
                return false;
            else if ((!(specialGuranteeLimit >= specialLimitPerBond && specialGuranteeLimit >= 0) || specialLimitPerBond<0))
                return false;
            else if (totalLimit < Math.Max(Math.Max(Math.Max(advanceGuranteeLimit,performanceGuranteeLimit),maintenanceGuranteeLimit),specialGuranteeLimit))
                return false;
            return true;
        }
        /// <summary>
        /// Returns an empty, error-free result without running the rule registered in the
        /// constructor.
        /// </summary>
        public override ValidationResult IsSatisfiedby(IEntity entity)
        {
            return new ValidationResult();
        }
        private void guaranteeOptionRules()
        {
            RuleFor(model => (GuranteeOption)model).Cascade(CascadeMode.StopOnFirstFailure).
                Must(guaranteeOptionValidations).WithMessage("Validation Failed :Aavailable deposit amount can't be greater than deposit amount" +
                " and none of them can be less than zero");
            
        }

    }
}
