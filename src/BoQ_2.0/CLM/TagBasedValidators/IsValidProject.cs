/*
 * Validates a Project by checking that the security context has a user and that the project and
 * client names are present and no longer than 50 characters. IsSatisfiedby runs every rule and
 * returns all failures together.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidProject : ITagSpecificValidator<Project>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidProject(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // The predicate ignores both arguments and reads only the security context. A missing
            // user is therefore reported against ProjectName, alongside any other failing rules.
            RuleFor(model => model.ProjectName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidProject)");
            // StopOnFirstFailure ends this chain after NotNull fails, so a null name yields one
            // error. NotEmpty also rejects empty and whitespace-only text.
            RuleFor(model => model.ProjectName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Project name require (IsValidProject)");
            RuleFor(model => model.ClientName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ClientName name require (IsValidProject)");
            // A null name passes this rule, so only the required rule reports it. A 50-character
            // name passes and a 51-character name fails.
            RuleFor(model => model.ProjectName).Must(name => name == null || name.Length <= 50).WithMessage("Project name length should not be greater than 50");
            RuleFor(model => model.ClientName).Must(name => name == null || name.Length <= 50).WithMessage("Client name length should not be greater than 50");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Project entity)
        {
            return Validate(entity);
        }
    }
}
