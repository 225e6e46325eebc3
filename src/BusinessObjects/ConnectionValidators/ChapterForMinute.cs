/*
 * Validates a Connection whose parent should be a Chapter and whose child should be a Minute.
 * Three independent rules check for a signed-in user, an existing parent and an existing child.
 * IsSatisfiedby hands the entity to Validate so that every rule registered in the constructor
 * contributes to the returned result.
 */
using FluentValidation;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public partial class ChapterForMinute : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// The security context is fetched from this provider on each validation call, not once at
        /// construction.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;

        public ChapterForMinute(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ParentExist)
                  .WithMessage("There is no Chapter for this parent id(Chapter-For-Minute)");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                 .Must(ChildExist)
                 .WithMessage("There is no Minute for this child id(Chapter-For-Minute)");
        }
        /// <summary>
        /// The property value and model are not used. Any non-null UserId passes, and a missing one
        /// adds the error under ChildEntityID.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            var securityContext = siteToken.GetSecurityContext();
            return securityContext.UserId is not null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
