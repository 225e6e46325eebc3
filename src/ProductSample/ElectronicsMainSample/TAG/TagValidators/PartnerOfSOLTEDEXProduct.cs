/*
 * Validates a Connection. Each rule casts the incoming entity to Connection and checks one of
 * these: that the user is logged in, that the link runs from a SOLTEDEXProduct parent to a Partner
 * child, that the two ids differ, that no identical connection exists, and that both ends can be
 * loaded through the validation repository. Every check is its own RuleFor, so all six run and
 * their failures accumulate, and IsSatisfiedby returns them together.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators
{
    /// <summary>
    /// Apricable on a connection
    /// </summary>
    public class PartnerOfExternalProduct : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public PartnerOfExternalProduct(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The explicit cast throws when the entity is not a Connection, rather than producing
            // a validation failure.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // Passes only when the repository reports no connection with the same parent and child
            // names and ids, so a duplicate yields "Connection already exists".
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(IEntity arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
          
            // Exact, case-sensitive match on both names; a connection from Partner to
            // SOLTEDEXProduct fails here.
            return connection.ParentEntityName == "SOLTEDEXProduct" && connection.ChildEntityName == "Partner";
        }

        private bool IsConnectionAlreadyExist(IEntity arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
          
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool NotSameId(IEntity arg1)
        {
            Connection connection = arg1 as Connection;
            // Rejects a connection that links an entity to itself.
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        private bool IsLoginUser(IEntity arg1)
        {
            if (siteToken.UserId != null)
            {
                return true;
            }

            return false;
        }

        private bool ChildExist(IEntity arg1)
        {
            Connection connection = arg1 as Connection;
            // Loads the child as a Partner by its id; a null result from the repository fails the
            // rule.
            Partner childObj = (Partner)validationRepository.GetFullItemById(connection.ChildEntityID, "Partner", typeof(Partner));
            return childObj != null;
        }
        private bool ParentExist(IEntity arg1)
        {
            Connection connection = arg1 as Connection;
            // Same lookup for the parent, under the SOLTEDEXProduct name and type.
            SOLTEDEXProduct parentObj = (SOLTEDEXProduct)validationRepository.GetFullItemById(connection.ParentEntityID, "SOLTEDEXProduct", typeof(SOLTEDEXProduct));
            return parentObj != null;
        }

        public override ValidationResult IsSatisfiedby(IEntity entity)
        {
            return Validate(entity);
        }
    }
}
