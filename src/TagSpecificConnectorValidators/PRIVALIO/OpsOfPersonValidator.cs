/*
 * Validates a Connection that links one person (the parent) to another person (the child). The
 * constructor registers six FluentValidation rules, which apply only when the entity's runtime
 * type is exactly Connection. The rules require a user id in the security context and no stored
 * connection for the same pair. Both entity names must be "Person", both ids must resolve to
 * stored Person records, and the two ids must differ. The existence and duplicate checks go
 * through the injected validation repository, and IsSatisfiedby runs the whole set through
 * Validate.
 */
using FluentValidation;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entity;
using Selise.Ecap.Entity.AppData;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Infrastructure.Repository.Contracts;
using Selise.Ecap.SimpleLogger.Contracts;
using Selise.Ecap.Tag.TagObjects;
using Selise.Ecap.TagValidator;


namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class OpsOfPerson : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;

        public OpsOfPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;

            // The guard compares exact runtime types, so entities of any other type, including
            // subclasses of Connection, pass with no errors.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user");
                // ParentEntityID here only sets the property the error is reported against. The
                // check reads parent and child names and ids from the whole Connection passed as
                // its first argument.
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsConnectionAlreadyExist)
                    .WithMessage("Connection already exists");
                RuleFor(model => ((Connection)model).ParentEntityID)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(IsParentChildNameValid)
                   .WithMessage("ParentName or ChildName is invalid for this Tag");
                RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ParentPersonExist)
                    .WithMessage("There is no person for this parent id");
                RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ChildPersonExist)
                    .WithMessage("There is no person for this child id");
                RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(NotSameId)
                    .WithMessage("Parent and child id are same");
            });
        }

        /// <summary>
        /// The comparison is exact and case-sensitive. For example, ParentEntityName "Person" with
        /// ChildEntityName "person" or "Organization" returns false and yields the "invalid for
        /// this Tag" message.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection connectionEntryy = arg1 as Connection;
            if (connectionEntryy.ParentEntityName == "Person" && connectionEntryy.ChildEntityName == "Person")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The repository answer is negated, so the rule passes only when no connection with this
        /// parent name/id and child name/id is stored yet. A second request for the same pair fails
        /// with "Connection already exists".
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection connectionEntryy = arg1 as Connection;
            return !validationRepository.IsConnectionExists(connectionEntryy.ParentEntityName, connectionEntryy.ParentEntityID, connectionEntryy.ChildEntityName, connectionEntryy.ChildEntityID);
        }

        /// <summary>
        /// Only a null UserId fails. An empty or whitespace id passes here, whereas the
        /// organization validator rejects those.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (siteToken.UserId == null)
            {
                return false;
            }

            return true;
        }

        private bool ParentPersonExist(EntityBase arg1)
        {
            var connectionEntity = arg1 as Connection;
            // The parent id is looked up among "Person" records; a null result means no such
            // person, and the rule fails.
            var parent = (Person)validationRepository.GetFullItemById(connectionEntity.ParentEntityID, "Person", typeof(Person));
            
            if (parent == null)
            {
                return false;
            }
            return true;
        }

        private bool ChildPersonExist(EntityBase arg1)
        {
            var connectionEntity = arg1 as Connection;
            // This is the same lookup as for the parent, applied to the child id.
            var child = (Person)validationRepository.GetFullItemById(connectionEntity.ChildEntityID, "Person", typeof(Person));
            
            if (child == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rejects a link from a person to itself. For example, ParentEntityID "p1" with
        /// ChildEntityID "p1" gives false and the "Parent and child id are same" message.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var connectionEntity = arg1 as Connection;
            return connectionEntity.ParentEntityID != connectionEntity.ChildEntityID;
        }

        /// <summary>
        /// Evaluates every rule registered in the constructor and returns the FluentValidation
        /// result with one error per failing rule.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {

            return (Validate(entity));
        }

    }
}
