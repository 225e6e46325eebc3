/*
 * Validates a Connection whose parent is a Premium. The rules apply only when the entity's runtime
 * type is exactly Connection. One rule checks that the parent id resolves to a stored Premium, and
 * another checks that the parent and child ids differ; each rule has its own message.
 * IsSatisfiedby runs FluentValidation's Validate, which gathers the message of every failing rule
 * into one ValidationResult.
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
    public class ConnectionOfPremium : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;

        public ConnectionOfPremium(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;

            // The test is exact type equality. A subclass of Connection, or any other entity, gets
            // no rules, so Validate reports it valid with no errors.
            When(model => model.GetType() == typeof(Selise.Ecap.GraphQL.Entity.Connection), () =>
            {
                // Each RuleFor is a separate rule, so a failure here does not stop the later
                // rules. CascadeMode.Stop only halts checks chained within this one rule.
                RuleFor(model => (Selise.Ecap.GraphQL.Entity.Connection)model).Cascade(CascadeMode.Stop).Must(IsParentEntityExist).WithMessage("Parent entity does not exist for this id");
                RuleFor(model => (Selise.Ecap.GraphQL.Entity.Connection)model).Cascade(CascadeMode.Stop).Must(IsChildEntityExist).WithMessage("Child entity does not exist for this id");
                RuleFor(model => (Selise.Ecap.GraphQL.Entity.Connection)model).Cascade(CascadeMode.Stop).Must(NotSameId).WithMessage("Parent and child id are same");
            });
        }


        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this.siteToken.GetSecurityContext().UserId != null;
        }


        private bool IsParentEntityExist(EntityBase arg1)
        {
            var item = arg1 as Selise.Ecap.GraphQL.Entity.Connection;
            // The lookup asks the repository for ParentEntityID under the name "Premium" with the
            // Premium type. Any non-null result counts as existing, and null fails with the parent
            // message.
            return (Premium)validationRepository.GetFullItemById(item.ParentEntityID, "Premium", typeof(Premium)) != null ? true : false;
        }
        private bool IsChildEntityExist(EntityBase arg1)
        {
            return true;
        }
        private bool NotSameId(EntityBase arg1)
        {
            var item = arg1 as Selise.Ecap.GraphQL.Entity.Connection;
            // The ids are strings, so != is an ordinal, case-sensitive compare. For example, "A1"
            // and "a1" count as different and pass.
            return item.ParentEntityID != item.ChildEntityID;
        }




        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
