/*
 * Validates connections linking a Person parent to an SLPCEvent child. When the entity is exactly
 * a Connection, three independent rules run: the security context must carry a user id, the parent
 * id must resolve to a Person, and the child id must resolve to an SLPCEvent. IsSatisfiedby runs
 * all three and returns every failure together.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.SLPC;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class SLPCEventOfPersonTagValidator : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider securityContext;
        private readonly IValidationRepository validationRepository;
        public SLPCEventOfPersonTagValidator(ISecurityContextProvider securityContext, IValidationRepository validationRepository)
        {
            this.securityContext = securityContext;
            this.validationRepository = validationRepository;
            // The exact type comparison means any other entity, including a subclass of
            // Connection, gets no rules and passes with an empty result.
            When(model => model.GetType() == typeof(Connection), () =>
            {

                // Cascade Stop applies only within this rule, so a missing user id does not stop
                // the two lookups below from running.
                RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                RuleFor(model => ((Connection)model)).Cascade(CascadeMode.Stop)
                .Must(ParentPersonExist).WithMessage("There is no person for this parent id");
                RuleFor(model => ((Connection)model)).Cascade(CascadeMode.Stop)
               .Must(ChildSLPCEventExist).WithMessage("There is no slpcEvent for this child id");
            });

        }
        /// <summary>
        /// Both arguments are ignored; the rule depends only on whether the current security
        /// context has a non-null user id.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return securityContext.GetSecurityContext().UserId != null;
        }
        private bool ParentPersonExist(EntityBase arg1)
        {
            // The cast cannot yield null here because the enclosing When admits only Connection
            // instances.
            var obj = arg1 as Connection;
            return validationRepository.GetFullItemById(obj.ParentEntityID, "Person", typeof(Person)) as Person != null;
        }

        private bool ChildSLPCEventExist(EntityBase arg1)
        {
            var obj = arg1 as Connection;
            return validationRepository.GetFullItemById(obj.ChildEntityID, "SLPCEvent", typeof(SLPCEvent)) as SLPCEvent != null;
        }
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
