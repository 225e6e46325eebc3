/*
 * Checks the limits stored on a GuranteeOption entity. For each of the four guarantee categories,
 * the overall limit must be at least the per-bond limit and neither may be negative, and the total
 * limit must cover the largest category limit. The single rule is registered only when the
 * entity's runtime type is exactly GuranteeOption, and IsSatisfiedby runs it through the inherited
 * Validate call.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.Rentador;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System;

namespace TagValidators
{
    public class GCGuaranteeOptions : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;

        public GCGuaranteeOptions(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            When(
            (model) => model.GetType() == typeof(GuranteeOption),
            () =>
            {

                DefaultValidatorOptions.WithMessage<EntityBase, GuranteeOption>(RuleFor(model => (GuranteeOption)model).Cascade(CascadeMode.StopOnFirstFailure).Must(GuaranteeOptionValidations), "Validation Failed :Aavailable deposit amount can't be greater than deposit amount and none of them can be less than zero");
            }

            );
        }

        /// <summary>
        /// The checks run in the order advance, maintenance, performance, special, then total,
        /// returning false at the first failure. Because the single rule carries one message, the
        /// result does not say which limit failed.
        /// </summary>
        private bool GuaranteeOptionValidations(EntityBase arg)
        {
            GuranteeOption constructionCompany = arg as GuranteeOption;
            double advanceGuranteeLimit = constructionCompany.AdvanceGuranteeLimit;
            double advanceLimitPerBond = constructionCompany.AdvanceLimitPerBond;

            double performanceGuranteeLimit = constructionCompany.PerformanceGuranteeLimit;
            double performanceLimitPerBond = constructionCompany.PerformanceLimitPerBond;

            double maintenanceGuranteeLimit = constructionCompany.MaintenanceGuranteeLimit;
            double maintenanceLimitPerBond = constructionCompany.MaintenanceLimitPerBond;

            double specialGuranteeLimit = constructionCompany.SpecialGuranteeLimit;
            double specialLimitPerBond = constructionCompany.SpecialLimitPerBond;

            double totalLimit = constructionCompany.TotalLimit;

            // Equal limits pass: a category limit of 500 with a per-bond limit of 500 is accepted,
            // while 400 against 500 fails.
            if(advanceGuranteeLimit < advanceLimitPerBond || advanceGuranteeLimit < 0 || advanceLimitPerBond < 0)
            {
                return false;
            }

            if (maintenanceGuranteeLimit < maintenanceLimitPerBond || maintenanceGuranteeLimit < 0 || maintenanceLimitPerBond < 0)
            {
                return false;
            }

            if (performanceGuranteeLimit < performanceLimitPerBond || performanceGuranteeLimit < 0 || performanceLimitPerBond < 0)
            {
                return false;
            }

            if (specialGuranteeLimit < specialLimitPerBond || specialGuranteeLimit < 0 || specialLimitPerBond < 0)
            {
                return false;
            }

            // Example: advance 500, performance 800, maintenance 300 and special 0 give a maximum
            // of 800, so a total of 700 fails and 800 passes. The total only has to cover the
            // largest category, not the sum of all four.
            if (totalLimit < Math.Max(Math.Max(Math.Max(advanceGuranteeLimit, performanceGuranteeLimit), maintenanceGuranteeLimit), specialGuranteeLimit))
            {
                return false;
            }
            return true;
        }

       

        /// <summary>
        /// For any other entity type the rule is skipped and the result carries no errors.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

    }
}
