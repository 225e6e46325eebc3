/*
 * Validates Minute entities on MinuteTitle. Rules set up once in the constructor and scoped to the
 * exact Minute type require a logged-in user id and a non-empty title, and IsSatisfiedby runs them
 * via the base Validate.
 */
using FluentValidation;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entities.PrimaryEntities.GalriDor;
using _entity_0efd52af_0a73_48d4_9e8d_2f5f2e0a0759 = Dalsalix.Ecap.Entities.PrimaryEntities.GalriDor.Minute;

namespace TagValidators
{
    public class IsValidMinute : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsValidMinute(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // A derived type fails the GetType equality, so that entity is not checked and
            // validates as valid.
            When(model => (model).GetType() == typeof(_entity_0efd52af_0a73_48d4_9e8d_2f5f2e0a0759), Take);
        }

        bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        bool IsLoginUser(Dalsalix.Ecap.GraphQL.Entity.EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Ecap.GraphQL.Entity.EntityBase entity)
        {
            // The result's Errors hold one entry per failed rule, each tagged with MinuteTitle,
            // even for the login check.
            return base.Validate(entity);
        }

        private void Take()
        {
            RuleFor(model => ((_entity_0efd52af_0a73_48d4_9e8d_2f5f2e0a0759)model).MinuteTitle).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // Fails on null or empty. This chain is separate, so it runs even after the login
            // check fails.
            RuleFor(model => ((_entity_0efd52af_0a73_48d4_9e8d_2f5f2e0a0759)model).MinuteTitle).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("Minute Title is Required.");
        }
    }
}
