/*
 * Validates a Connection that links a NetworkPartner parent to a File child. The constructor
 * registers six rules and IsSatisfiedby runs them with Validate. The rules check that a user is
 * signed in, that no identical connection is stored yet, and that the entity names are exactly
 * NetworkPartner and File. They also check that the two ids differ and that both ends exist, using
 * the repository for the duplicate and existence lookups.
 */
using FluentValidation;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SAA;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class FileOfMarketTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public FileOfMarketTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // StopOnFirstFailure acts only within one RuleFor chain. Each chain here holds a
            // single check, so this setting cannot skip the rules that follow it.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The comparison is exact and case-sensitive, so a parent name of "networkpartner" or
            // a child name of "Files" fails.
            return connection.ParentEntityName == "NetworkPartner" && connection.ChildEntityName == "File";
        }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The repository result is negated, so the rule passes when no stored connection
            // matches all four values. It fails with "Connection already exists" when one is
            // found.
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Equal ids fail the rule, so a connection cannot point from an entity to itself.
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1)
        {
            if (siteToken.UserId == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Looks the child up by ChildEntityID under the "File" name. A null result fails the
            // rule with the missing-child message.
            File child = (File)validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));
            if (child != null)
            {
                return true;
            }
            return false;
        }
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Looks the parent up by ParentEntityID under the "NetworkPartner" name. A null result
            // fails the rule with the missing-parent message.
            NetworkPartner parent = (NetworkPartner)validationRepository.GetFullItemById(connection.ParentEntityID, "NetworkPartner", typeof(NetworkPartner));
            if (parent != null)
            {
                return true;
            }
            return false;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
