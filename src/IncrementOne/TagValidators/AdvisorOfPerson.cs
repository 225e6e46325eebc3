/*
 * Validates a Connection that links two people: a user must be signed in, the same parent-child
 * link must not already be stored, both ends must be named Person and resolve to stored Person
 * items, and the two IDs must differ. The constructor registers every rule inside one When block.
 * An entity whose runtime type is not exactly Connection therefore gets no rules and passes. Each
 * rule stands alone, so one call to IsSatisfiedby can return several failures.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class AdvisorOfPerson : ITagSpecificValidator
    {
        /// <summary>
        /// Queried on every validation, so the sign-in check reflects the security context at the
        /// moment of validation.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;

        public AdvisorOfPerson(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;

            // Compares exact runtime types, so a subclass of Connection would skip all six rules.
            When(
                model => model.GetType() == typeof(Connection),
                () =>
                {
                    RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure) 
                        .Must(IsLoginUser)
                        .WithMessage("You are not LoggedIn user");

                    // Passes only when the repository reports no stored connection with the same
                    // parent and child names and IDs; its failure is reported under
                    // ParentEntityID.
                    RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsConnectionAlreadyExist)
                        .WithMessage("Connection already exists");

                    RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                         .Must(IsParentChildNameValid)
                         .WithMessage("ParentName or ChildName is invalid for this Tag");

                    RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)

                        .Must(ParentPersonExist)
                        .WithMessage("There is no person for this parent id");

                    RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)

                        .Must(ChildPersonExist)
                        .WithMessage("There is no person for this child id");

                    RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)

                        .Must(NotSameId)
                        .WithMessage("Parent and child id are same");
                });
        }

        /// <summary>
        /// Ignores the property value and reads both names from the whole model; the comparison is
        /// case-sensitive, so "person" fails.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection model = arg1 as Connection;
            return model.ParentEntityName == "Person" && model.ChildEntityName == "Person";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection model = arg1 as Connection;
            return !validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID, model.ChildEntityName, model.ChildEntityID);
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Any non-null UserId passes, including an empty string; only a null UserId fails.
            return siteToken.GetSecurityContext().UserId !=null ? true : false;
        }
        private bool ParentPersonExist(EntityBase arg1)
        {
            Connection model = arg1 as Connection;
            // Passes only when looking up ParentEntityID as a Person returns an object that casts
            // to Person.
            return (validationRepository.GetFullItemById(model.ParentEntityID, "Person", typeof(Person)) as Person) != null;
        }

        private bool ChildPersonExist(EntityBase arg1)
        {
            Connection model = arg1 as Connection;
            return (validationRepository.GetFullItemById(model.ChildEntityID, "Person", typeof(Person)) as Person) != null;
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection model = arg1 as Connection;
            return (model.ParentEntityID != model.ChildEntityID);
        }

        /// <summary>
        /// Entry point for callers; runs every rule registered in the constructor and returns all
        /// collected failures.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
