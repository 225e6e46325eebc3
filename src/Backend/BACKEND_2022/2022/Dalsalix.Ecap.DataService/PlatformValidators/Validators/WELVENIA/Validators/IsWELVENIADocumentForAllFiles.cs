/*
 * Guards Connection entities with a signed-in-user check. The constructor wires the check in under
 * an exact type test, and IsSatisfiedby returns whatever Validate produces for the entity.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsWELVENIADocumentForAllFiles : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsWELVENIADocumentForAllFiles(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The exact type comparison means any entity other than a plain Connection, including
            // a derived type, passes without evaluation.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            });
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // The security context is fetched on every call, and a null UserId is the only case
            // that fails.
            return siteToken.GetSecurityContext().UserId == null ? false : true;

        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
