/*
 * Checks a Connection between two Person entities for this tag. The caller must be logged in, the
 * connection must not already exist, both entity names must be Person, the ids must differ, and
 * both ids must resolve through the repository. Rules are set up once in the constructor under a
 * When block that matches only the exact Connection type, so other entity types validate with no
 * errors. IsSatisfiedby is the entry point, and each predicate casts the entity back to
 * Connection.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class InternalSalesManagerOfInternalUser : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;

        /// <summary>
        /// Dependencies are stored before the rules are registered. The predicates use them only
        /// later, during Validate.
        /// </summary>
        public InternalSalesManagerOfInternalUser(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;

            When(model => model.GetType() == typeof (Connection), () =>
            {

                // Within this chain, StopOnFirstFailure skips the repository duplicate check when
                // there is no user id. The other RuleFor chains run independently, so one call can
                // report several messages.
                RuleFor(model => ((Connection) model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user")
                    .Must(IsConnectionAlreadyExist)
                    .WithMessage("Connection already exists");
                RuleFor(model => ((Connection) model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsParentChildNameValid)
                    .WithMessage("ParentName or ChildName is invalid for this Tag");
                // Targeting the whole Connection lets NotSameId compare the two ids directly,
                // without a property-value argument.
                RuleFor(model => (Connection) model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(NotSameId)
                    .WithMessage("Parent and child id are same");
                RuleFor(model => ((Connection) model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ChildExist)
                    .WithMessage("Internal User Must exist");
                RuleFor(model => ((Connection) model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ParentExist)
                    .WithMessage("Internal Sales Manager Must exist");

            });
        }
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Equal ids, such as a parent and child that both carry the same value, fail this
            // rule.
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // Both names must equal "Person" exactly. A mismatch on either side, or a difference
            // in case, fails.
            return connection.ParentEntityName == "Person" && connection.ChildEntityName == "Person";
        }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // This returns true only when no matching connection is found, which makes a duplicate
            // link fail.
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // The rule passes for any non-null user id in the security context, whatever the
            // entity holds.
            return (siteToken.UserId != null);
        }
        private bool ChildExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // A null lookup result means the child Person was not found, which yields "Internal
            // User Must exist".
            var child = (Person) validationRepository.GetFullItemById(connection.ChildEntityID, "Person",typeof(Person));
            return child != null;
        }
        private bool ParentExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            var parent = (Person) validationRepository.GetFullItemById(connection.ParentEntityID, "Person",typeof(Person));
            return parent != null;
        }
        

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Non-Connection entities match no rule here, so they come back with an empty error
            // list.
            return Validate(entity);
        }

    }
}
