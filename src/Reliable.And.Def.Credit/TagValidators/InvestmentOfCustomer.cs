/*
 * Checks a Connection that links a Person to an Investment record before it is accepted. Six
 * FluentValidation rules are registered in the constructor and run together when IsSatisfiedby
 * calls Validate. The entity is cast to Connection for every check. The login test uses the
 * security context, and the duplicate and existence tests use the repository.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.PlatformAuthentication;
using Selise.Ecap.Entities.PrimaryEntities.CreditWorld;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
namespace TagValidators
{
    public class InvestmentOfCustomer : ITagSpecificValidator
    {
        /// <summary>
        /// Shared by the duplicate, child and parent checks for connection and item lookups.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;


        public InvestmentOfCustomer(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken= siteToken;

            // With one Must per rule, StopOnFirstFailure never cuts across rules, so the result
            // can list several message keys at once.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("YOU_ARE_NOT_LOGGED_IN");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
             .Must(IsConnectionAlreadyExist)
             .WithMessage("CONNECTION_ALREADY_EXIST");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
              .Must(IsParentChildNameValid)
              .WithMessage("PARENTNAME_OR_CHILDNAME_INVALID");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
              .Must(NotSameId)
              .WithMessage("PARENT_AND_CHILD_ID_SAME");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
              .Must(ChildExist)
              .WithMessage("CHILD_DOES_NOT_EXIST");


            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
              .Must(ParentExist)
              .WithMessage("PARENT_DOES_NOT_EXIST");


        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var enity = arg1 as Connection;
            // The arg2 parameter holds the ParentEntityID from the rule selector and is ignored.
            // Only the exact pair "Person"/"Investment" passes.
            return enity.ParentEntityName == "Person" && enity.ChildEntityName== "Investment";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var enity = arg1 as Connection;
            // Returns the negation of the lookup, so an identical existing link produces
            // CONNECTION_ALREADY_EXIST.
            return !validationRepository.IsConnectionExists(enity.ParentEntityName, enity.ParentEntityID, enity.ChildEntityName, enity.ChildEntityID) ;
        }

        private bool NotSameId(EntityBase arg1)
        {
            var enity = arg1 as Connection;
            // For example, parent "p7" and child "p7" fail, while "p7" and "i7" pass.
            return enity.ParentEntityID!= enity.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            var user = siteToken.GetSecurityContext();
            return user.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var enity = arg1 as Connection;
            // Looks up ChildEntityID under the "Investment" name. A missing item, or one of
            // another type, leaves null and fails.
            var saga = validationRepository.GetFullItemById(enity.ChildEntityID,"Investment", typeof(Investment)) as Investment;
            return saga != null;
        }
        private bool ParentExist(EntityBase arg1)
        {
            var enity = arg1 as Connection;
            var pern = validationRepository.GetFullItemById(enity.ParentEntityID, "Person", typeof(Person)) as Person;
            return pern != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {

            // Returns the full result instead of throwing on failed rules, so callers inspect
            // IsValid and the error messages.
            return this.Validate(entity);
        }



    }
}
