/*
 * Checks that a Connection entity may link a Category parent to an SnProductLicense child. The
 * constructor registers six FluentValidation rules, each backed by one private predicate. The
 * predicates consult the Connection fields, the caller's security context and the validation
 * repository. IsSatisfiedby runs all the rules together, and because each rule is its own chain, a
 * single result can carry several failure keys.
 */
using System.Linq.Expressions;
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.CodeGenUserManagement;
using System.Security.Claims;
using FluentValidation.Results;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class SnProductLicenseOfCategory : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public SnProductLicenseOfCategory(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
            .WithMessage("YOU_ARE_NOT_LOGGED_IN");
            // This Must overload passes the whole entity as arg1 and the ParentEntityID string as
            // arg2. The predicate reads only arg1, so the property chosen here only labels the
            // failure.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
            .Must(IsConnectionAlreadyExist).WithMessage("CONNECTION_ALREADY_EXIST");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
            .Must(IsParentChildNameValid).WithMessage("PARENTNAME_OR_CHILDNAME_INVALID");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId)
            .WithMessage("PARENT_AND_CHILD_ID_SAME");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist)
            .WithMessage("CHILD_DOES_NOT_EXIST");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist)
            .WithMessage("PARENT_DOES_NOT_EXIST");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // Example: parent "Category" with child "SnProductLicense" passes, while the swapped
            // pair or "category" in lower case fails.
            return connection.ParentEntityName == "Category" && connection.ChildEntityName == "SnProductLicense";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The result is inverted, so the rule holds only when no matching connection is
            // already stored, and an existing one fails with CONNECTION_ALREADY_EXIST.
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            // The entity argument is not used, and the check passes whenever the security context
            // holds a non-null UserId.
            return siteToken.GetSecurityContext().UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The child is loaded by ChildEntityID under the "SnProductLicense" key, and only a
            // null lookup fails with CHILD_DOES_NOT_EXIST.
            return (Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX.SnProductLicense)(object)validationRepository.GetFullItemById(connection.ChildEntityID, "SnProductLicense", typeof(Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX.SnProductLicense)) != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The parent is loaded by ParentEntityID under the "Category" key, and a null result
            // fails with PARENT_DOES_NOT_EXIST.
            return (Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX.Category)(object)validationRepository.GetFullItemById(connection.ParentEntityID, "Category", typeof(Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX.Category)) != null;
        }

        /// <summary>
        /// Checks the validation for a model class
        /// </summary>
        /// <param name="entity">Model class that needs to be validated</param>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Returns the combined failures of all six rules, since no rule stops the ones after
            // it.
            return base.Validate(entity);
        }
    }
}
