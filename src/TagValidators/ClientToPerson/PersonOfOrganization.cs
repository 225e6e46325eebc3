/*
 * Validates a Connection running from a Person parent to a child checked by
 * ChildOrganizationExist. Behind an exact runtime type check for Connection, four independent
 * rules demand a logged-in user, a stored Person for ParentEntityID, a passing child check and
 * distinct parent and child ids. IsSatisfiedby returns the combined result.
 */
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using FluentValidation;

namespace TagValidators
{
    public partial class PersonOfOrganization : ITagSpecificValidator
    {

        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;


        public PersonOfOrganization(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Connection), ItemValidator);
        }

        /// <summary>
        /// Resolves ParentEntityID under the entity name "Person". The rule passes only if an item
        /// comes back.
        /// </summary>
        private bool ParentPerson(EntityBase arg1)
        {
            var obj = arg1 as Connection;
            var parent = (Person) validationRepository.GetFullItemById(obj.ParentEntityID, "Person", typeof(Person));
            return parent != null;
        }

        /// <summary>
        /// A connection from an entity to itself, where both ids are equal, fails the last rule
        /// added in ItemValidator.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var obj = arg1 as Connection;

            return obj.ParentEntityID != obj.ChildEntityID;
        }

        bool IsNotNullOrEmpty(string arg)
        {                   
            return !string.IsNullOrEmpty(arg);
        }

        /// <summary>
        /// Passes when the security context's UserId is non-null, regardless of the arguments.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, String arg2)
        {
            return (siteToken.GetSecurityContext()).UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

        private void ItemValidator()
        {
            RuleFor(model => ((Connection) model).ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            RuleFor(model => (Connection) model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentPerson)
                .WithMessage("There is no person for this parent id");
            
            RuleFor(model => (Connection) model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildOrganizationExist)
                .WithMessage("There is no organization for this child id");
            
            // Runs even when the lookups above fail, so a self-link to a missing person reports
            // both failures.
            RuleFor(model => (Connection) model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotSameId)
                .WithMessage("Parent and child id are same");
        }

      }
}
