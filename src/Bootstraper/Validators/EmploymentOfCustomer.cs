/*
 * Validates a Connection linking a Person parent to an Employment child. The repository and
 * security-context provider handed to the constructor serve the six rules it registers. Those
 * rules cover the signed-in user, duplicate links, exact entity names, differing ids and the
 * existence of both records. IsSatisfiedby runs them through base.Validate.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class EmploymentOfCustomer : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public EmploymentOfCustomer(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // StopOnFirstFailure affects only the validators chained on this one rule, and there
            // is a single Must per rule. The cast throws for a model that is not a Connection.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");
            // With ParentEntityID as the property, Must hands the predicate the entity and the id.
            // The id argument goes unused.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("CONNECTION_ALREADY_EXIST");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("PARENTNAME_OR_CHILDNAME_INVALID");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("PARENT_AND_CHILD_ID_SAME");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("CHILD_DOES_NOT_EXIST");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("PARENT_DOES_NOT_EXIST");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var entity = (arg1 as Connection);
            // The case-sensitive check accepts only Person as parent with Employment as child.
            // "Employment" as the parent name fails.
            return (entity.ParentEntityName == "Person" && entity.ChildEntityName == "Employment");
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var entity = (arg1 as Connection);
            // True only if the repository finds no stored connection for these names and ids, so a
            // duplicate is rejected.
            return !validationRepository.IsConnectionExists(entity.ParentEntityName, entity.ParentEntityID, entity.ChildEntityName, entity.ChildEntityID);
        }
        private bool NotSameId(EntityBase arg1) 
        {
            var entity = (arg1 as Connection);
            // Value comparison of the id strings. "E7" against "E7" fails.
            return (entity.ParentEntityID != entity.ChildEntityID);
        }
        private bool IsLoginUser(EntityBase arg1)
        {
            // Any non-null UserId in the security context passes.
            return siteToken.GetSecurityContext().UserId != null;
        }
        private bool ChildExist(EntityBase arg1)
        {
            var entity = (arg1 as Connection);
            return ((Employment)validationRepository.GetFullItemById(entity.ChildEntityID, "Employment", typeof(Employment))) != null;
        }
        private bool ParentExist(EntityBase arg1)
        {
            var entity = (arg1 as Connection);
            // Passes if a Person can be loaded for ParentEntityID. Otherwise PARENT_DOES_NOT_EXIST
            // is reported.
            return ((Person)validationRepository.GetFullItemById(entity.ParentEntityID, "Person", typeof(Person))) != null;
        }
        /// <summary>
        /// The result holds each failing rule's message in Errors, and IsValid is true only if none
        /// failed.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
