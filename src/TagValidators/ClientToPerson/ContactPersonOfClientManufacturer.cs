/*
 * Validates a Connection that links a ClientPlace parent to a Person child. The constructor
 * registers three unconditional rules: the caller must be logged in, ParentEntityID must resolve
 * to a ClientPlace, and ChildEntityID must resolve to a Person. Both lookups go through the
 * validation repository. IsSatisfiedby runs all the rules and returns the combined failures.
 */
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using FluentValidation;
using System;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using EntityBase = Selise.Ecap.GraphQL.Entity.EntityBase;
using Connection = Selise.Ecap.GraphQL.Entity.Connection;

namespace TagValidators
{
    public class ContactPersonOfClientManufacturer : ITagSpecificValidator<Selise.Ecap.GraphQL.Entity.Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;
        
        public ContactPersonOfClientManufacturer(IValidationRepository validationRepository,
            ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;
             
            // No type guard wraps these rules, because the generic base types the input as
            // Connection, so every rule runs on every call.
            RuleFor(model => ((Selise.Ecap.GraphQL.Entity.Connection) model).ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            RuleFor(model => (Selise.Ecap.GraphQL.Entity.Connection) model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("There is no manufacturer for this parent id (ContactPersonOfClientManufacturer)");

            RuleFor(model => (Selise.Ecap.GraphQL.Entity.Connection) model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist)
                .WithMessage("There is no conatact person for this child id (ContactPersonOfClientManufacturer)");
        }

        /// <summary>
        /// Fetches the child by ChildEntityID under the entity name "Person". The rule passes only
        /// when the repository returns an item, so an id with no stored Person fails with the
        /// contact person message.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var obj = arg1 as Connection;
            var childExist = (Person) _validationRepository.GetFullItemById(obj.ChildEntityID, "Person", typeof(Person));
            return childExist != null;
        }

        /// <summary>
        /// Uses the same lookup as ChildExist, but resolves ParentEntityID against "ClientPlace",
        /// so the parent end must be a stored ClientPlace.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var obj = arg1 as Connection;
            var parentExist = (ClientPlace) _validationRepository.GetFullItemById(obj.ParentEntityID, "ClientPlace", typeof(ClientPlace));
            return parentExist != null;
        }
        private bool NotSameId(EntityBase arg1)
        {
            var obj = arg1 as Connection;

            return obj.ParentEntityID != obj.ChildEntityID;
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        /// <summary>
        /// Passes when the current security context has a non-null UserId. Both arguments are
        /// ignored.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, String arg2)
        {
            return (_siteToken.GetSecurityContext()).UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Selise.Ecap.GraphQL.Entity.Connection entity)
        {
            return Validate(entity);
        }
    }
}
