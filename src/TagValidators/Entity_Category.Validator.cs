/*
 * Checks a Category: the constructor registers rules that require a logged-in user and non-empty
 * string Parent and Child values, and a DenormPath that is a non-empty string when given.
 * IsSatisfiedby runs these rules through Validate and returns every failure in one
 * ValidationResult.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.SLSN;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Infrastructure.Extensions;
using TagValidators.MigratedFromWorkflow;


namespace TagValidators
{
    public class IsASLSNCategory : ITagSpecificValidator<Category>
    {
        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// Read on every validation by IsLoginUser rather than once at construction, so the check
        /// reflects the caller's current security context.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;
        public IsASLSNCategory(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // Exact type match: an instance of a class derived from Category skips every rule
            // below and validates as valid.
            When(model => model.GetType() == typeof(Category), () =>
            {
                 // IsLoginUser ignores the Parent value and both of its arguments; it fails only
                 // when the current context's UserId is null.
                 RuleFor(model => model.Parent)
                 .Cascade(CascadeMode.StopOnFirstFailure)
                 .Must(IsLoginUser)
                 .WithMessage("YOU_ARE_NOT_LOGGED_IN");

                // This is a separate rule from the login check, so a logged-out user with no
                // Parent gets both messages; within this chain, StopOnFirstFailure reports only
                // the first failing check.
                RuleFor(p => p.Parent)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid)
                .WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsString)
                .WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne)
                .WithMessage("ERR_MSG_MIN_LENGTH_ONE");

                 RuleFor(p => p.Child)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid)
                .WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsString)
                .WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne)
                .WithMessage("ERR_MSG_MIN_LENGTH_ONE");

                // Null or empty skips the whole chain, so only a non-empty value reaches the
                // string and length checks.
                RuleFor(p => p.DenormPath)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString)
                    .WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne)
                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .When(p => !string.IsNullOrEmpty(p.DenormPath));
            });
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            var currentContext = siteToken.GetSecurityContext();
            return currentContext.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Category entity)
        {
            return Validate(entity);
        }

    }
}
