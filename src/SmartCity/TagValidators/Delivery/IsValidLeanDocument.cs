/*
 * Checks a LeanDocument before it is accepted: a user must be signed in, and FileName, ProjectName
 * and SiteName must be non-empty. The constructor registers these rules, and IsSatisfiedby runs
 * them through Validate and returns the combined result.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsValidLeanDocument : ITagSpecificValidator<LeanDocument>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public IsValidLeanDocument(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            // FileId only anchors this rule. IsLoginUser passes whenever the security context has
            // a non-null UserId, whatever FileId holds.
            RuleFor(model => model.FileId)
                .Cascade(CascadeMode.Continue)
                .Must((arg1, arg2) => IsLoginUser(arg1, arg2)).WithMessage("You are not LoggedIn user (IsValidLeanDocument)");

            // An empty string fails only NotEmpty and gets the custom message. A null fails both
            // checks because the cascade continues, and NotNull uses the library's default
            // message.
            RuleFor(model => model.FileName)
                .Cascade(CascadeMode.Continue)
                .NotNull()
                .NotEmpty().WithMessage("FileName require (IsValidLeanDocument)");


            RuleFor(model => model.ProjectName)
                .Cascade(CascadeMode.Continue)
                .NotNull()
                .NotEmpty().WithMessage("ProjectName require (IsValidLeanDocument)");

            RuleFor(model => model.SiteName)
                .Cascade(CascadeMode.Continue)
                .NotNull()
                .NotEmpty().WithMessage("SiteName require (IsValidLeanDocument)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null ? true : false;
        }
        public override ValidationResult IsSatisfiedby(LeanDocument entity)
        {

            return Validate(entity);
        }
    }
}
