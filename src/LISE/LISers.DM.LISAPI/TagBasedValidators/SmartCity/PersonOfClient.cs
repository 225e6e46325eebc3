/*
 * Validates a Connection that attaches a person (child) to a client (parent). It requires a user
 * id in the security context, a stored Client for the parent id and a stored Person for the child
 * id. The constructor registers these rules under an exact-type check on Connection. IsSatisfiedby
 * runs them and returns all failures together.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Entity;

namespace TagValidators.TagBasedValidators.SmartCity
{
    public class PersonOfClient : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public PersonOfClient(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Any entity that is not exactly a Connection skips every rule and validates as
            // successful.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // The login check is attached to ChildEntityID, but IsLoginUser does not use the
                // id's value.
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                // The whole Connection is the validated property, so the predicate reads the id
                // itself. The three rules are independent, so a failed login check does not stop
                // these repository calls.
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no client for this parent id");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no person for this child id");
            });
        }
        private bool ChildExist(EntityBase arg1)
        {
            var connectionEntity = arg1 as Connection;
            // A null from the repository means no Person has the child id, which fails the rule.
            var clientModel = (Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService.Person)validationRepository.GetFullItemById(connectionEntity.ChildEntityID, "Person", typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService.Person));
            return clientModel != null;
        }
        private bool ParentExist(EntityBase arg1)
        {
            var connectionEntity = arg1 as Connection;
            var clientModel = (Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.Client)validationRepository.GetFullItemById(connectionEntity.ParentEntityID, "Client", typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.Client));
            return clientModel != null;
        }
        private bool NotSameId(EntityBase arg1)
        {
            var connectionEntity = arg1 as Connection;
            return connectionEntity.ParentEntityID != connectionEntity.ChildEntityID;
        }
        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }
        /// <summary>
        /// Returns true whenever siteToken carries any non-null UserId, whichever entity is being
        /// validated.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
