/*
 * Requires a GdprContent to carry both a TermAndConditionType and a SiteId. It has no login check,
 * so it passes or fails on the entity alone.
 */
using FluentValidation;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.AppSuite.DataDefination.Core.ConstantsAndLocalization;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidGdprContent : ITagSpecificValidator<GdprContent>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidGdprContent(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // A null value stops at NotNull and reports that validator's default text. The custom
            // message appears only when NotEmpty fails, for example on an empty or default value.
            RuleFor(model => model.TermAndConditionType).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("TermAndConditionType is required (IsValidGdprContent)");
            RuleFor(model => model.SiteId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("SiteId is required (IsValidGdprContent)");
        }

        /// <summary>
        /// Both rules always run, so one result can list two failures.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(GdprContent entity)
        {
            return Validate(entity);
        }
    }

}
