/*
 * Validates Organization entities inside a general EntityBase validator: every rule sits in a When
 * block that matches only when the runtime type is exactly Organization, so other entities get no
 * failures from these rules. Inside, one rule requires a logged-in user and four require non-empty
 * Name, ContactPerson, ContactPersonEmail and ContactPersonDesignation; IsSatisfiedby runs them
 * via base.Validate.
 */
using FluentValidation;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Entities.PrimaryEntities.SLPC;

namespace TagValidators
{
    public class IsOrganizaiton : ITagSpecificValidator

    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsOrganizaiton(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            // GetType equality excludes subclasses of Organization, which an is-check would
            // include.
            When(model => model.GetType() == typeof(Organization), () =>
            {
                RuleFor(model => ((Organization)model).Name).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                // Separate from the login chain: with a UserId present and Name set to "", only
                // ORG.REQUIRED_MSG.NAME fails here.
                RuleFor(model => ((Organization)model).Name).Cascade(CascadeMode.Stop).Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.NAME");
                RuleFor(model => ((Organization)model).ContactPerson).Cascade(CascadeMode.Stop).Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.CONTACTPERSON");
                RuleFor(model => ((Organization)model).ContactPersonEmail).Cascade(CascadeMode.Stop).Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.CONTACTPERSONEMAIL");
                RuleFor(model => ((Organization)model).ContactPersonDesignation).Cascade(CascadeMode.Stop).Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.CONTACTPERSONDESIGNATION");

            });

            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
        }
        private bool IsNotNullOrEmpty(string arg)
        {
            // Whitespace-only values such as " " pass, since only null and "" fail.
            return !string.IsNullOrEmpty(arg);
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
