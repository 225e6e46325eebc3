/*
 * Checks a Connection that links a Client (the parent) to a Person acting as contact person (the
 * child). The validator is typed to Connection through its generic base, so the constructor
 * registers its rules without a type condition. The rules require a logged-in caller according to
 * the injected SecurityContext, a parent id that the repository resolves to a Client, and a child
 * id that it resolves to a Person. IsSatisfiedby runs the rules and returns a ValidationResult
 * holding the message of each rule that failed.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity
{
    public class ContactPersonOfClient : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        /// <summary>
        /// Security context of the current caller; IsLoginUser reads only its UserId.
        /// </summary>
        private readonly SecurityContext _siteToken;
        public ContactPersonOfClient(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // The two-parameter Must overload passes the model and the ChildEntityID value, but
            // IsLoginUser decides from the security context alone.
            RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser).WithMessage("You are not LoggedIn user");


            // The parent and child rules receive the whole Connection, because each predicate
            // reads one of its ids and looks it up in the repository.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                                 .Must(ParentExist).WithMessage("There is no Client for this parent id (ContactPersonOfClient)");//After the rule ".Must" the condition for this rule is going to specified and in this case a method will be assigned to validate the rule
                                                                                         //And .WithMessage clause will be specified with a message which will deliver a proper message then the rule will fail
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist).WithMessage("There is no Contact Person for this child id (ContactPersonOfClient)");
        }

        private bool ChildExist(EntityBase entity)
        {
            var connection = entity as Connection;

            // The child must load from the "Person" set as a Person; the as cast makes a missing
            // record and a record of another type both null, and both fail.
            var childEntity = _validationRepository.GetFullItemById(connection.ChildEntityID, "Person", typeof(Person)) as Person;

            if (childEntity == null)
            {
                return false;
            }

            return true;
        }

        private bool ParentExist(EntityBase entity)
        {
            var connection = entity as Connection;

            // The parent id is resolved in the "Client" set; a null result adds the "no Client"
            // message.
            var parentEntity = _validationRepository.GetFullItemById(connection.ParentEntityID, "Client", typeof(Client)) as Client;

            if (parentEntity == null)
            {
                return false;
            }

            return true;
        }

        private bool NotSameId(EntityBase entity)
        {
            var connection = entity as Connection;

            return connection.ParentEntityID != connection.ChildEntityID ? true : false;
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            if (string.IsNullOrEmpty(arg))
                return false;
            else
                return true;
        }

        private bool IsLoginUser(EntityBase entity, string childEnityId)
        {
            // Any non-null UserId passes this rule.
            var userId = _siteToken.UserId;
            if (userId != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs every registered rule against the connection and returns the collected failures; an
        /// empty error list means the connection passed.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
