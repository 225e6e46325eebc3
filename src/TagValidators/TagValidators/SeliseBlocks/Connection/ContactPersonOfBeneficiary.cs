/*
 * Validates a Connection that links a ContactPerson child to a Beneficiary parent. When the type
 * is exactly Connection, four independent rules apply: a user must be signed in, the parent id
 * must resolve to a stored Beneficiary, the child id must resolve to a stored ContactPerson, and
 * the two ids must differ. The injected repository and security context are the only state, and
 * both are held for the life of the validator. IsSatisfiedby returns the combined result of
 * Validate, so one call can report several messages at once.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.SB;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System.Linq.Expressions;

namespace TagValidators
{
    public class ContactPersonOfBeneficiary : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public ContactPersonOfBeneficiary(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Selise.Ecap.GraphQL.Entity.Connection), () =>
            {
                // The two-argument Must passes the whole Connection and its ChildEntityID.
                // IsLoginUser ignores both and looks only at the security context.
                RuleFor(model => ((Selise.Ecap.GraphQL.Entity.Connection)model).ChildEntityID).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor(model => (Selise.Ecap.GraphQL.Entity.Connection)model).Cascade(CascadeMode.Stop).Must(IsParentEntityExist).WithMessage("Parent entity does not exist for this id");
                RuleFor(model => (Selise.Ecap.GraphQL.Entity.Connection)model).Cascade(CascadeMode.Stop).Must(IsChildEntityExist).WithMessage("Child entity does not exist for this id");
                RuleFor(model => (Selise.Ecap.GraphQL.Entity.Connection)model).Cascade(CascadeMode.Stop).Must(NotSameId).WithMessage("Parent and child id are same");
            });
        }


        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // The security context is read at validation time, not at construction. The same
            // validator instance therefore answers for whichever user is current when the check
            // runs.
            return this.siteToken.GetSecurityContext().UserId != null;
        }

        private bool IsParentEntityExist(EntityBase arg1)
        {
            var item = arg1 as Selise.Ecap.GraphQL.Entity.Connection;
            // The name "Beneficiary" and its CLR type choose what the repository fetches by the
            // parent id. A null result means there is no such item, and the rule fails.
            return (Beneficiary)validationRepository.GetFullItemById(item.ParentEntityID, "Beneficiary", typeof(Beneficiary)) != null ? true : false;
        }
        private bool IsChildEntityExist(EntityBase arg1)
        {
            var item = arg1 as Selise.Ecap.GraphQL.Entity.Connection;
            // This is the same lookup as for the parent, but it uses the child id against
            // "ContactPerson".
            return (ContactPerson)validationRepository.GetFullItemById(item.ChildEntityID, "ContactPerson", typeof(ContactPerson)) != null ? true : false;
        }

        private bool NotSameId(EntityBase arg1)
        {
            var item = arg1 as Selise.Ecap.GraphQL.Entity.Connection;
            // This is an ordinal string compare. The rule fails only when both ids are
            // character-for-character identical.
            return item.ParentEntityID != item.ChildEntityID;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

    }
}
