/*
 * Validates a ClmUserGuide: the caller must be logged in, and Slides must be present and not
 * empty. The two rules are independent, so both failures can be reported together. IsSatisfiedby
 * runs them through Validate.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.ALFRED.Security;
using Selise.Ecap.Entities.PrimaryEntities.Security;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity.Clm;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidUserGuide : ITagSpecificValidator<Selise.Ecap.Entities.PrimaryEntities.SmartCity.Clm.ClmUserGuide>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public IsValidUserGuide(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this._validationRepository = validationRepository;
            this._siteToken = siteToken;

            // CreatedBy only anchors the login check. Its value is not compared with the current
            // user, but failures are reported against CreatedBy.
            RuleFor(model => model.CreatedBy)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidUserGuide)");
            // A null Slides stops at NotNull and gets the default message, because WithMessage
            // covers only NotEmpty. An empty value fails NotEmpty and gets the custom text.
            RuleFor(model => model.Slides)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull()
                .NotEmpty().WithMessage("Slides require (IsValidUserGuide)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }

        public override ValidationResult IsSatisfiedby(ClmUserGuide entity)
        {
            return Validate(entity);
        }
    }
}
