/*
 * Validates an SLPCEvent by checking only that the caller has a user id in the security context.
 * The rule is attached to ItemId but never reads its value.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.SLPC;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class SLPCEventTagValidator : ITagSpecificValidator<SLPCEvent>
    {
        private readonly ISecurityContextProvider securityContext;
        public SLPCEventTagValidator(ISecurityContextProvider securityContext)
        {
            this.securityContext = securityContext;
            RuleFor(p => p.ItemId).Cascade(CascadeMode.Stop)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

        }
        /// <summary>
        /// A null UserId fails with the login message; any non-null id passes, even an empty one.
        /// </summary>
        private bool IsLoginUser(SLPCEvent arg1, string arg2)
        {
            return securityContext.GetSecurityContext().UserId != null;
        }
        public override ValidationResult IsSatisfiedby(SLPCEvent entity)
        {
            return Validate(entity);
        }
    }
}
