/*
 * Checks a Connection meant to link a Person parent to a PRIVALIOWorkflow child before it is
 * accepted. The constructor registers six FluentValidation rules inside one type guard.
 * IsSatisfiedby runs them through Validate and gathers every failure into one result. The name and
 * same-id checks read only the connection. The login check asks the injected security context for
 * a user id, and the person and duplicate checks query the injected repository.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public partial class CollaboratorOfPRIVALIOWorkflow : ITagSpecificValidator
    {
        /// <summary>
        /// Only IsLoginUser reads this, to learn whether the current security context carries a
        /// user id.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;
        /// <summary>
        /// PersonExist and NotBeConnected query this for stored entities and existing connections.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        public CollaboratorOfPRIVALIOWorkflow(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            // The GetType equality matches Connection exactly, so a subclass or any other entity
            // skips every rule below and validates with no errors. Each rule holds one Must, so
            // CascadeMode.Stop never halts the rules after it, and all six run and report
            // together.
            When(model => model.GetType() == typeof(Connection),
             () =>
             {
                 // The rule is attached to ChildEntityID only so a login failure is reported
                 // against that property; the predicate ignores the value.
                 RuleFor(model => ((Connection)model).ChildEntityID)
                     .Cascade(CascadeMode.Stop)
                     .Must(IsLoginUser)
                     .WithMessage("You are not LoggedIn user");

                 RuleFor(model => ((Connection)model).ParentEntityID)
                       .Cascade(CascadeMode.Stop)
                        .Must(IsParentChildNameValid)
                     .WithMessage("ParentName or ChildName is invalid for this Tag");

                 RuleFor(model => (Connection)model)
                        .Cascade(CascadeMode.Stop)
                       .Must(NotSameId)
                       .WithMessage("Parent and child id are same");

                 RuleFor(model => (Connection)model)
                        .Cascade(CascadeMode.Stop)
                       .Must(PersonExist)
                       .WithMessage("There is no person for this parent id");

                 RuleFor(model => (Connection)model)
                       .Cascade(CascadeMode.Stop)
                       .Must(PRIVALIOWorkflowExist)
                       .WithMessage("There is no PRIVALIOWorkflow for this child id");

                 RuleFor(model => ((Connection)model).ParentEntityID)
                       .Cascade(CascadeMode.Stop)
                       .Must(NotBeConnected)
                       .WithMessage("Connection already exists");



             });
        }
        /// <summary>
        /// This is a plain string comparison, so ids that differ only in case, such as "a1" and
        /// "A1", pass.
        /// </summary>
        bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return model.ParentEntityID != model.ChildEntityID;
        }
        /// <summary>
        /// The comparison is ordinal and case-sensitive, so a ParentEntityName of "person" fails;
        /// arg2, the parent id, is unused.
        /// </summary>
        bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            return model.ParentEntityName == "Person" && model.ChildEntityName == "PRIVALIOWorkflow";
        }

        /// <summary>
        /// The repository lookup is negated, so the rule passes only when no connection with these
        /// two names and two ids is stored yet.
        /// </summary>
        bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            return !validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID, model.ChildEntityName, model.ChildEntityID);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        bool PersonExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // The type pattern succeeds only for a non-null Person result, so a null or any other
            // type fails the rule.
            return validationRepository.GetFullItemById(model.ParentEntityID, "Person", typeof(Person)) is Person person;
        }

        /// <summary>
        /// Validate returns failures inside the result instead of throwing, so callers must check
        /// IsValid.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
