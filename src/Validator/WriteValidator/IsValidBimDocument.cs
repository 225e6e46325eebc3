/*
 * Validates a LeanDocument before it is written: the caller must be logged in, and FileName,
 * ProjectName and SiteName must each be non-null and non-empty. The rules are set in the
 * constructor, and IsSatisfiedby applies them with Validate.
 */
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using FluentValidation;
using FluentValidation.Results;

namespace TagValidators
{
    public class IsValidBimDocument : ITagSpecificValidator<LeanDocument>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public IsValidBimDocument(
            IValidationRepository validationRepository,
            ISecurityContextProvider siteToken)
        {

            _validationRepository = validationRepository;
            _siteToken = siteToken;

            // The login rule is attached to FileId without reading it, and FileId itself gets no
            // null or empty check.
            RuleFor(model => model.FileId).Cascade(CascadeMode.StopOnFirstFailure)
            .Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidBimDocument)");
            // Each field is its own chain. A document missing all three names therefore yields
            // three failures, plus a fourth if no one is logged in.
            RuleFor(model => model.FileName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
           .WithMessage("FileName require (IsValidBimDocument)");
            RuleFor(model => model.ProjectName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
           .WithMessage("ProjectName require (IsValidBimDocument)");
            RuleFor(model => model.SiteName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
          .WithMessage("SiteName require (IsValidBimDocument)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this._siteToken.GetSecurityContext().UserId != null;
        }
        public override ValidationResult IsSatisfiedby(LeanDocument entity)
        {
            return Validate(entity);
        }

    }
}
