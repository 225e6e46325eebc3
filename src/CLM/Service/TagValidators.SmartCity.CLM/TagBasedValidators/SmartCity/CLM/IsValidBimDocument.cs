/*
 * Validates a LeanDocument before it is accepted. The constructor registers a login rule and three
 * required-text rules, and IsSatisfiedby runs them together through Validate. Every message ends
 * in the class name, so a failure shows which validator raised it.
 */
using FluentValidation;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.AppSuite.DataDefination.Core.ConstantsAndLocalization;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidBimDocument : ITagSpecificValidator<LeanDocument>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidBimDocument(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // Attached to FileId only to name the property in the failure; the outcome depends
            // solely on whether the security context carries a UserId.
            RuleFor(model => model.FileId).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidBimDocument)");

            // With StopOnFirstFailure, a null FileName fails NotNull and skips NotEmpty. The
            // custom message belongs to NotEmpty, so the null case reports the default NotNull
            // message.
            RuleFor(model => model.FileName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("FileName require (IsValidBimDocument)");
            RuleFor(model => model.ProjectName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ProjectName require (IsValidBimDocument)");
            RuleFor(model => model.SiteName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("SiteName require (IsValidBimDocument)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        /// <summary>
        /// Returns every failure from all four rules; an empty error list means the document
        /// passed.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(LeanDocument entity)
        {
            return Validate(entity);
        }
    }
}
