/*
 * Validates a Connection linking a Person parent to an AdvisorDenormalized child. The constructor
 * registers six FluentValidation rules, each backed by a private predicate, and IsSatisfiedby runs
 * them through Validate. The predicates use the connection's names and IDs, the current security
 * context, and repository lookups for existing links and stored items.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class AdvisorDenormalizedOfAdvisor : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// Only the UserId of the current security context is read, to decide whether the caller is
        /// logged in.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;

        public AdvisorDenormalizedOfAdvisor(
            IValidationRepository validationRepository,
            ISecurityContextProvider siteToken
        )
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // Each selector casts the entity to Connection, so any other entity type makes the
            // cast throw rather than fail a rule. Stop affects only this rule's own chain, which
            // holds a single Must.
            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.Stop)
                .Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");

            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(IsConnectionAlreadyExist).WithMessage("CONNECTION_ALREADY_EXIST");

            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(IsParentChildNameValid).WithMessage("PARENTNAME_OR_CHILDNAME_INVALID");

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.Stop)
                .Must(NotSameId).WithMessage("PARENT_AND_CHILD_ID_SAME");

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.Stop)
                .Must(ChildExist).WithMessage("CHILD_DOES_NOT_EXIST");

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.Stop)
                .Must(ParentExist).WithMessage("PARENT_DOES_NOT_EXIST");
        }

        /// <summary>
        /// Bound to ParentEntityID but ignores that value. Passes only for the exact,
        /// case-sensitive pair Person over AdvisorDenormalized, so a reversed pair fails.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            return model.ParentEntityName == "Person" && model.ChildEntityName == "AdvisorDenormalized";
        }

        /// <summary>
        /// Passes only when the repository reports no stored connection with these four values, so
        /// a duplicate link fails with CONNECTION_ALREADY_EXIST.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            return !validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID, model.ChildEntityName, model.ChildEntityID);
        }

        /// <summary>
        /// IDs are compared as strings. For example, parent "7" and child "7" fail.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return model.ParentEntityID != model.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // Loads the full child item by ChildEntityID under the AdvisorDenormalized name. A
            // null result means no such child is stored.
            return (AdvisorDenormalized)validationRepository.GetFullItemById(model.ChildEntityID, "AdvisorDenormalized", typeof(AdvisorDenormalized)) != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return (Person)validationRepository.GetFullItemById(model.ParentEntityID, "Person", typeof(Person)) != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity) => Validate(entity);
    }
}
