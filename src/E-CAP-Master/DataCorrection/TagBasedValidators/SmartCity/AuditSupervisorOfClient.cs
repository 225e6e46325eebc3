/*
 * Checks a Connection that links a Client (the parent) to a Person (the child) before it is
 * accepted. The constructor registers FluentValidation rules, and IsSatisfiedby runs them. The
 * rules apply only when the entity's runtime type is exactly Connection; any other entity gets no
 * rules and returns a result with no errors. Each rule calls a private predicate: a logged-in
 * check against the injected SecurityContext, repository lookups of the parent and child ids, or a
 * check that the two ids differ. Every predicate that fails adds its message to the returned
 * ValidationResult.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity
{
    public class AuditSupervisorOfClient : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Security context of the current caller; IsLoginUser reads only its UserId.
        /// </summary>
        private readonly SecurityContext siteToken;

        public AuditSupervisorOfClient(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // GetType() == typeof(Connection) is an exact type match, so an instance of a type
            // derived from Connection does not enter this block and is not checked.
            When(((model) => model.GetType() == typeof(Connection)), () =>
            {
                // The two-parameter Must overload passes the whole model first and the
                // ChildEntityID value second; IsLoginUser ignores both and looks only at the
                // security context.
                RuleFor(model => ((Connection)model).ChildEntityID)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                //All rules are implemented with RuleFor clause
                //Each rule should be implemented with .Cascade clause
                //Every rule should implemented with .WithMessage
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                                     .Must(ParentExist).WithMessage("There is no client for this parent id");//After the rule ".Must" the condition for this rule is going to specified and in this case a method will be assigned to validate the rule
                                                                                             //And .WithMessage clause will be specified with a message which will deliver a proper message then the rule will fail
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ChildExist).WithMessage("There is no client manager for this child id");

                // This rule fails when a connection points from an entity back to the same id.
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(NotSameId).WithMessage("Parent and child id are same");

            });
        }

        private bool ChildExist(EntityBase entity)
        {
            var connection = entity as Connection;

            // The "as Person" cast turns both a missing record and a record of another type into
            // null, so either case fails the child rule.
            var childEntity = validationRepository.GetFullItemById(connection.ChildEntityID, "Person", typeof(Person)) as Person;

            if (childEntity == null)
            {
                return false;
            }

            return true;
        }

        private bool ParentExist(EntityBase entity)
        {
            var connection = entity as Connection;

            // The parent id is looked up in the "Client" set, and the result is cast with as in
            // the same way, so a non-Client result also fails.
            var parentEntity = validationRepository.GetFullItemById(connection.ParentEntityID, "Client", typeof(Client)) as Client;

            if (parentEntity == null)
            {
                return false;
            }

            return true;
        }

        private bool NotSameId(EntityBase entity)
        {
            var connection = entity as Connection;

            // Example: parent "C-7" with child "C-7" returns false and adds "Parent and child id
            // are same"; parent "C-7" with child "P-3" passes.
            return connection.ParentEntityID != connection.ChildEntityID ? true : false;
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            if (string.IsNullOrEmpty(arg))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Passes whenever the context carries a non-null UserId, whatever the connection contains.
        /// </summary>
        private bool IsLoginUser(EntityBase entity, string childEnityId)
        {
            var userId = siteToken.UserId;
            if (userId != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs every rule registered in the constructor and returns all collected failures; an
        /// empty error list means the connection passed.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
