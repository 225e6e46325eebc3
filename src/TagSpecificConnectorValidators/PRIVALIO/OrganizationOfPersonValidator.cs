/*
 * Validates a Connection that links a person (the parent) to an organization (the child). The
 * constructor registers six FluentValidation rules, which apply only when the entity's runtime
 * type is exactly Connection. They require a non-blank user id in the security context, no stored
 * connection for the same pair, and entity names "Person" and "Organization". The two ids must
 * also differ, an Organization whose ItemId equals ChildEntityID must exist, and a Person must be
 * found by ParentEntityID. The duplicate and existence checks use the injected validation
 * repository, and IsSatisfiedby runs the full set through Validate.
 */
using FluentValidation;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLPC;
using Selise.Ecap.Entity;
using Selise.Ecap.Entity.AppData;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Infrastructure.Repository.Contracts;
using Selise.Ecap.SimpleLogger.Contracts;
using Selise.Ecap.Tag.TagObjects;
using Selise.Ecap.TagValidator;


namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class OrganizationOfPerson : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;

        public OrganizationOfPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;

            // The runtime type must be exactly Connection; for any other entity no rule is
            // registered for evaluation, so Validate reports no errors.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // ParentEntityID only names the property the failure is reported against.
                // IsLoginUser ignores the value and reads the security context instead.
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user");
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
                    .Must(NotSameId)
                    .WithMessage("Parent and child id are same");
                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(OrganizationExist)
                    .WithMessage("Organization Must exist");
                RuleFor(model => ((Connection)model).ParentEntityID)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(IsPersonExist)
                   .WithMessage("Person Must exist");
            });
        }

        /// <summary>
        /// Rejects a connection whose two ids are equal. For example, parent "a1" with child "a1"
        /// returns false.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var connectionEntity = arg1 as Connection;
            return connectionEntity.ParentEntityID != connectionEntity.ChildEntityID;
        }

        /// <summary>
        /// The direction matters: parent "Person" with child "Organization" returns true, while the
        /// reverse pair, or any difference in letter case, returns false.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection connectionEntryy = arg1 as Connection;
            if (connectionEntryy.ParentEntityName == "Person" && connectionEntryy.ChildEntityName == "Organization")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Negating the repository result makes the rule pass only when this exact parent name/id
        /// and child name/id pair is not yet stored.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection connectionEntryy = arg1 as Connection;
            return !validationRepository.IsConnectionExists(connectionEntryy.ParentEntityName, connectionEntryy.ParentEntityID, connectionEntryy.ChildEntityName, connectionEntryy.ChildEntityID);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Null, "" and "   " all fail here, whereas the other two validators in this folder
            // reject only null.
            return (!string.IsNullOrWhiteSpace(siteToken.UserId));
        }

        private bool OrganizationExist(EntityBase connectionEntity, string arg2)
        {
            var connectionEntry = connectionEntity as Connection;

            // The organization is matched on its ItemId property equal to ChildEntityID, rather
            // than found by the by-id lookup used for Person records.
            var organization = (Organization)validationRepository.GetFullItemByPropertyName(connectionEntry.ChildEntityID, "Organization", typeof(Organization), "ItemId");
            if (organization == null)
            {
                return false;
            }
            return true;
        }

        private bool IsPersonExist(EntityBase arg1, string arg2)
        {
            // The person id is read from the connection rather than from arg2, although both hold
            // ParentEntityID because this rule is keyed on that property.
            Connection connectionEntry = arg1 as Connection;
            var parent = (Person)validationRepository.GetFullItemById(connectionEntry.ParentEntityID, "Person", typeof(Person));
            if (parent == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs all six rules and returns the FluentValidation result, whose errors carry the
        /// WithMessage text of each rule that failed.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {

            return (Validate(entity));
        }

    }
}
