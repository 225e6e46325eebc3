/*
 * Applies the same four rules as the BIM document validator to LeanDocument: a logged-in user plus
 * non-empty FileName, ProjectName and SiteName. IsSatisfiedby runs them together through Validate.
 * Messages end in this class name to tell the two validators apart.
 */
using FluentValidation;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.AppSuite.DataDefination.Core.ConstantsAndLocalization;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidLeanDocument : ITagSpecificValidator<LeanDocument>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidLeanDocument(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // The predicate reads only the security context; FileId just names the property the
            // failure is reported under.
            RuleFor(model => model.FileId).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidLeanDocument)");

            // A null value fails NotNull with its default message and skips NotEmpty, whose custom
            // message covers empty strings.
            RuleFor(model => model.FileName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("FileName require (IsValidLeanDocument)");
            RuleFor(model => model.ProjectName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ProjectName require (IsValidLeanDocument)");
            RuleFor(model => model.SiteName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("SiteName require (IsValidLeanDocument)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // A non-null UserId is the whole login test; no role or site is checked.
            return _siteToken.UserId != null;
        }

        /// <summary>
        /// Collects failures from all four rules; an empty error list means valid.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(LeanDocument entity)
        {
            return Validate(entity);
        }
    }
}
