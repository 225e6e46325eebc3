/*
 * Checks that a Connection entity links an existing Person as parent to an existing NetworkPartner
 * as child, made while a user is logged in. The constructor stores the security context and
 * repository, then registers rules that apply only when the entity's runtime type is exactly
 * Connection, so any other entity passes with no errors. Each rule's predicate casts the entity
 * back to Connection, and three of them query the validation repository. IsSatisfiedby runs the
 * registered rules through the base Validate.
 */
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SAA;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using FluentValidation;
using Selise.Ecap.TagValidator.Model;
using FluentValidation.Results;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Defines NetworkPartnerOfPerson.
    /// </summary>
    public class NetworkPartnerOfPerson : ITagSpecificValidator
    {
        /// <summary>
        /// IsLoginUser reads this when validation runs, not in the constructor, so the user id is
        /// checked at the time IsSatisfiedby is called.
        /// </summary>
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Backs the duplicate-connection check and both existence lookups; each makes its own
        /// call, so one validation can query the repository three times.
        /// </summary>
        private readonly IValidationRepository validationRepository;


        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkPartnerOfPerson"/> class.
        /// </summary>
        /// <param name="validationRepository">The validation repository.</param>
        /// <param name="ecapLogger">The logger.</param>
        /// <param name="siteToken">The security context.</param>
        public NetworkPartnerOfPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;

            // GetType equality matches Connection itself but not a type derived from it, so such
            // an entity skips all six rules.
            When(model => model.GetType() == typeof(Connection), () =>
            {

                // Each RuleFor is a separate rule, so a failure here does not stop the later ones
                // and every failing message lands in the same result; this predicate ignores the
                // parent id it is given.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                // The predicate is true only when the repository finds no connection with the same
                // parent and child names and ids, so a duplicate fails with this message.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
                // Selects the whole Connection rather than one property because comparing the two
                // ids needs both.
                RuleFor(model => ((Connection)model)).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");

                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNetworkPartnerExist).WithMessage("NetworkPartner Must exist");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsPersonExist).WithMessage("Person Must exist");

            });
        }

        /// <summary>
        /// Equal ids return false and fail the rule; two null ids are also equal under ==, so a
        /// connection with neither id set fails too.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var model = (Connection)arg1;
            return !(model.ParentEntityID == model.ChildEntityID);
        }

        /// <summary>
        /// The value in arg2 is ignored; both names are compared exactly and case-sensitively, so
        /// "person" or a reversed pair fails.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var model = (Connection)arg1;
            return model.ParentEntityName == "Person" && model.ChildEntityName == "NetworkPartner";
        }


        /// <summary>
        /// The repository answer is negated so that "no existing connection" passes the rule.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var model = (Connection)arg1;
            return !this.validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID, model.ChildEntityName, model.ChildEntityID);
        }

        /// <summary>
        /// Depends only on the stored security context, not on the connection: a null user id fails
        /// the rule.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// A null lookup result means no NetworkPartner has the child id, which fails the rule.
        /// </summary>
        private bool IsNetworkPartnerExist(EntityBase arg1, string arg2)
        {
            var model = (Connection)arg1;
            NetworkPartner np = (NetworkPartner)this.validationRepository.GetFullItemById(model.ChildEntityID, "NetworkPartner", typeof(NetworkPartner));
            return np != null;
        }

        /// <summary>
        /// Same lookup as IsNetworkPartnerExist, but for the parent id under the Person type.
        /// </summary>
        private bool IsPersonExist(EntityBase arg1, string arg2)
        {
            var model = (Connection)arg1;
            Person np = (Person)this.validationRepository.GetFullItemById(model.ParentEntityID, "Person", typeof(Person));
            return np != null;
        }

        /// <summary>
        /// Determines whether [is satisfiedby] [the specified entity].
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns></returns>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Returns the failures of every applicable rule; a non-Connection entity has none, so
            // its result is valid.
            return base.Validate(entity);
        }
    }
}
