/*
 * Validates a Tag by requiring a logged-in user and a non-empty string Name, with rules registered
 * in the constructor and run through IsSatisfiedby.
 */
using Dalsalix.Ecap.GraphQL.TagValidator;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformAuthService;
using Dalsalix.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsATag : ITagSpecificValidator<Tag>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsATag(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // Applies only when the runtime type is exactly Tag.
            When(model => model.GetType() == typeof(Tag), () =>
            {
          
               // Name only carries the login check; as a separate rule, a missing login and a bad
               // name are reported together rather than one hiding the other.
               RuleFor(model => model.Name).Cascade(CascadeMode.Stop)
                                                .Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");

               RuleFor(p => p.Name).Cascade(CascadeMode.Stop)
                                                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");

            });
        }

        /// <summary>
        /// Ignores both arguments and passes when the current security context has a UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
           return siteToken.GetSecurityContext().UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Tag entity)
        {
            return Validate(entity);
        }
    }
}
