/*
 * Checks a Connection that links a Client parent to a Person child. The caller must be logged in,
 * the parent ID must resolve to a Client and the child ID to a Person through the validation
 * repository, and the two IDs must differ. IsSatisfiedby runs FluentValidation's Validate over the
 * rules registered in the constructor, and each failing predicate adds its message to the result.
 */
using FluentValidation;
using FluentValidation.Internal;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class AuditSupervisorOfClient : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public AuditSupervisorOfClient(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // GetType compares the exact runtime type, so any entity that is not precisely a
            // Connection, including a subclass, skips all four rules and validates with no errors.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Each rule holds a single Must, so CascadeMode.Stop has no later check within
                // that rule to skip.
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor(model => ((Connection)model)).Cascade(CascadeMode.Stop).Must(ParentExist).WithMessage("There is no client for this parent id");
                RuleFor(model => ((Connection)model)).Cascade(CascadeMode.Stop).Must(ChildExist).WithMessage("There is no client manager for this child id");               
                RuleFor(model => ((Connection)model)).Cascade(CascadeMode.Stop).Must(NotSameId).WithMessage("Parent and child id are same");
            });
        }

        private bool ChildExist(EntityBase arg1)
        {
            Connection con = arg1 as Connection;
            // The child ID is looked up as a Person, not a Client; only a null lookup result fails
            // the rule.
            var childMp = (Person)validationRepository.GetFullItemById(con.ChildEntityID, "Person", typeof(Person));
            if (childMp == null)
            {
                return false;
            }
            return true;
        }

        private bool ParentExist(EntityBase arg1)
        {
            Connection con = arg1 as Connection;
            var childMp = (Client)validationRepository.GetFullItemById(con.ParentEntityID, "Client", typeof(Client));
            if (childMp == null)
            {
                return false;
            }
            return true;
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection con = arg1 as Connection;
            if (con.ParentEntityID == con.ChildEntityID)
            {
                return false;
            }
            return true;
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Both arguments are ignored; the rule passes whenever the current security context
            // carries a non-null UserId.
            return siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

      
    }


}
