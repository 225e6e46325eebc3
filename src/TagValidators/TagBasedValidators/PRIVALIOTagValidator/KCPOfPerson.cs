/*
 * Checks a proposed Connection between two Person records. A user must be logged in, the same pair
 * must not already be stored, both entity names must be "Person", both ids must resolve to a
 * stored Person, and the ids must differ. These are six separate rules, so each runs
 * independently: one Connection can collect several messages, and the repository lookups still run
 * when the login check fails. IsSatisfiedby simply returns the inherited Validate result.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class KCPOfPerson : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;

        public KCPOfPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // Only an entity whose runtime type is exactly Connection enters this block, which is
            // why the helpers below can use "arg1 as Connection" without a null check.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ChildEntityID)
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
                    .Must(ParentPersonExist).WithMessage("There is no person for this parent id");

                RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ChildPersonExist).WithMessage("There is no person for this child id");

                RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(NotSameId).WithMessage("Parent and child id are same");
            });
        }
        /// <summary>
        /// Uses case-sensitive string equality on both names, so a value such as "person" on either
        /// side fails the rule.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityName == "Person" && connection.ChildEntityName == "Person";
        }
        /// <summary>
        /// Inverts the repository answer: the rule is valid (true) only when no stored connection
        /// matches the same parent name and id and the same child name and id.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// The cast through object lets a null lookup pass as null, which fails the rule. A
        /// non-null result that is not a Person would throw rather than fail.
        /// </summary>
        private bool ParentPersonExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var person = (Person)(object)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person));
            return person != null;
        }

        private bool ChildPersonExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var person = (Person)(object)validationRepository.GetFullItemById(connection.ChildEntityID, "Person", typeof(Person));
            return person != null;
        }

        /// <summary>
        /// The ids are strings compared by value and case-sensitively. For example, parent "p1"
        /// with child "p1" fails with "Parent and child id are same", while "p1" with "P1" passes.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
