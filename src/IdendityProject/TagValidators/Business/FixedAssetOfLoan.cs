/*
 * Validates a request to link a Loan parent to a FixedAsset child. The constructor registers six
 * independent FluentValidation rules on the incoming Connection, and IsSatisfiedby returns the
 * result of running them through Validate. The checks cover a logged-in caller, the absence of an
 * identical link in the repository, the exact parent and child entity names, distinct IDs, and the
 * presence of both records.
 */
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using FluentValidation;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;

namespace TagValidators
{
    public class FixedAssetOfLoan : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public FixedAssetOfLoan(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // Each rule holds one Must, so StopOnFirstFailure stops nothing across rules. All six
            // run on every call, and the result can hold several message codes at once.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("CONNECTION_ALREADY_EXIST");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("PARENTNAME_OR_CHILDNAME_INVALID");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("PARENT_AND_CHILD_ID_SAME");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("CHILD_DOES_NOT_EXIST");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("PARENT_DOES_NOT_EXIST");
        }


        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            // The entity names must be exactly "Loan" and "FixedAsset", compared case-sensitively.
            return connection.ParentEntityName == "Loan" && connection.ChildEntityName == "FixedAsset";

        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string parentId)
        {
            Connection connection = arg1 as Connection;
            // The method is true only when the repository reports no existing link with these
            // parent and child names and IDs. That inversion is what lets a new connection pass
            // the rule.
            return !(validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID));
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            return (connection.ParentEntityID != connection.ChildEntityID);
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.GetSecurityContext().UserId != null;

        }

        private bool ChildExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            return (FixedAsset)validationRepository.GetFullItemById(connection.ChildEntityID, "FixedAsset", typeof(FixedAsset)) != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            // Looks up the parent under the "Loan" entity name. A null result yields false and
            // PARENT_DOES_NOT_EXIST. The explicit cast would throw if the repository returned an
            // object of another type.
            return (Loan)validationRepository.GetFullItemById(connection.ParentEntityID, "Loan", typeof(Loan)) != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {


            return Validate(entity);
        }
    }
}
