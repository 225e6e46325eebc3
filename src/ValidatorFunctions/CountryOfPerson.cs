/*
 * Checks a Connection meant to link a Person parent to a Country child. The constructor registers
 * six FluentValidation rules behind one exact-type guard. IsSatisfiedby runs them through
 * Validate, so all failures come back in a single result. Login state comes from the injected
 * security context, the duplicate and person lookups go to the injected repository, and the
 * country check is one more predicate registered against ChildEntityID.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public partial class CountryOfPerson : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;
        public CountryOfPerson(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            // Only an entity whose runtime type is exactly Connection is checked, and anything
            // else yields a result with no failures. The Stop cascade acts within each
            // single-check rule, so every rule still runs and reports.
            When(model => model.GetType() == typeof(Connection),
             () =>
             {
                 RuleFor(model => ((Connection)model).ChildEntityID)
                     .Cascade(CascadeMode.Stop)
                     .Must(IsLoginUser)
                     .WithMessage("You are not LoggedIn user");

                 // This rule is registered before the name check, so a duplicate failure is listed
                 // ahead of a name failure in the result's errors.
                 RuleFor(model => ((Connection)model).ParentEntityID)
                       .Cascade(CascadeMode.Stop)
                      .Must(IsConnectionAlreadyExist)
                        .WithMessage("Connection already exists");

                 RuleFor(model => ((Connection)model).ParentEntityID)
                       .Cascade(CascadeMode.Stop)
                        .Must(IsParentChildNameValid)
                        .WithMessage("ParentName or ChildName is invalid for this Tag");

                 RuleFor(model => (Connection)model)
                        .Cascade(CascadeMode.Stop)
                       .Must(NotSameId)
                       .WithMessage("Parent and child id are same");

                 RuleFor(model => ((Connection)model).ParentEntityID)
                       .Cascade(CascadeMode.Stop)
                       .Must(PersonExist)
                       .WithMessage("There is no person for this id");

                 RuleFor(model => ((Connection)model).ChildEntityID)
                       .Cascade(CascadeMode.Stop)
                       .Must(CountryExist)
                 .WithMessage("There in no country for this id");


             });
        }
        /// <summary>
        /// The comparison is exact and case-sensitive, so a ChildEntityName of "country" fails.
        /// </summary>
        bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            return model.ParentEntityName == "Person" && model.ChildEntityName == "Country";
        }

        /// <summary>
        /// Despite the name, this returns true when the repository finds no matching connection, so
        /// the rule fails only for a duplicate with the same parent and child names and ids.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            return !validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID, model.ChildEntityName, model.ChildEntityID);
        }

        /// <summary>
        /// The id strings are compared directly, so "7" and "07" count as different and pass.
        /// </summary>
        bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return model.ParentEntityID != model.ChildEntityID;
        }

        /// <summary>
        /// Both arguments are ignored, and the check passes whenever the current security context
        /// has a non-null UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }


        /// <summary>
        /// This takes two arguments because its rule targets ParentEntityID. arg2 holds that id,
        /// but the lookup reads the same value from the cast root instead.
        /// </summary>
        bool PersonExist(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            return validationRepository.GetFullItemById(model.ParentEntityID, "Person", typeof(Person)) is Person person;
        }

        /// <summary>
        /// Validate returns failures in the result rather than throwing, so callers must inspect
        /// it.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
