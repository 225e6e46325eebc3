/*
 * Rejects an SLPCEvent when the security context has no user id. The rule is attached to ItemId,
 * but the ItemId value is never inspected, so any ItemId passes while a user is logged in.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLPC;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SLPCEventTagValidator : ITagSpecificValidator<SLPCEvent>
    {
        private readonly SecurityContext securityContext;

        public SLPCEventTagValidator(SecurityContext securityContext)
        {
            this.securityContext = securityContext;   
            RuleFor(p=>p.ItemId).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");         
            
        }

        /// <summary>
        /// The second parameter carries the ItemId value and is ignored.
        /// </summary>
        private bool IsLoginUser(SLPCEvent arg1, string arg2)
        {
            return securityContext.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(SLPCEvent entity)
        {
            return Validate(entity);
        }

    }
}
