/*
 * Validates a Connection entity before it is accepted under this tag. The constructor registers
 * FluentValidation rules that run only when the entity's runtime type is exactly Connection.
 * Together they require a logged-in user in the injected security context, no stored link with the
 * same parent and child, the name Person on both ends, a stored Person record behind each id, and
 * two different ids. The repository answers the existence lookups, and IsSatisfiedby is the entry
 * point that runs the registered rules and returns their result.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class AdvisorOfPerson : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;
        public AdvisorOfPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // The comparison is on the exact type, so a subclass of Connection skips every rule
            // below; the casts to Connection inside the rules and helper methods rely on this
            // guard.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // The rule is attached to ChildEntityID, but IsLoginUser ignores both arguments
                // and fails only when the security context has no user id.
                RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");

                RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

                RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentPersonExist).WithMessage("There is no person for this parent id");

                RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildPersonExist).WithMessage("There is no person for this child id");

                RuleFor(model => ((Connection)model))
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotSameId).WithMessage("Parent and child id are same");


            });
        }
        /// <summary>
        /// Both names must equal Person exactly under case-sensitive string equality, so a link
        /// from Person to another entity type, or a name written as person, fails.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var tempArg1 = arg1 as Connection;
            return tempArg1.ParentEntityName == "Person" && tempArg1.ChildEntityName == "Person";
        }
        /// <summary>
        /// The name suggests an existence check, but the result is negated: it returns true, and so
        /// passes, only when the repository reports no connection with this parent name and id and
        /// this child name and id.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var tempArg1 = arg1 as Connection;
            return !validationRepository.IsConnectionExists(tempArg1.ParentEntityName, tempArg1.ParentEntityID, tempArg1.ChildEntityName, tempArg1.ChildEntityID);
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        private bool ParentPersonExist(EntityBase arg1)
        {
            var tempArg1 = arg1 as Connection;
            // Looks up the parent id in the Person store; a null result means no such person, and
            // the rule fails.
            var relatedComm = (Person)validationRepository.GetFullItemById(tempArg1.ParentEntityID, "Person", typeof(Person));
            return relatedComm != null;
        }
        private bool ChildPersonExist(EntityBase arg1)
        {
            var tempArg1 = arg1 as Connection;
            var childComm = (Person)validationRepository.GetFullItemById(tempArg1.ChildEntityID, "Person", typeof(Person));
            return childComm != null;
        }
        /// <summary>
        /// For example, ParentEntityID and ChildEntityID both set to the same id string fail, so a
        /// person cannot be linked to themselves.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var tempArg1 = arg1 as Connection;
            return tempArg1.ParentEntityID != tempArg1.ChildEntityID;
        }
        /// <summary>
        /// Runs the rules registered in the constructor against the entity and returns the
        /// FluentValidation result, with one message for each failed rule.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
