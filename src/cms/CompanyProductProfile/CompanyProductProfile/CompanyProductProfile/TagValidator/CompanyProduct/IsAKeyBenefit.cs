/*
 * Validates a KeyBenefit tag: the constructor registers FluentValidation rules, and IsSatisfiedby
 * runs them on an entity and returns the result. One rule requires a user id in the current
 * security context. The other chains checks on Name, each reporting a message code.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using System;
using Dalsalix.Ecap.Infrastructure.Identity;
using FluentValidation;
using FluentValidation.Validators;

namespace TagValidators
{
    public class IsAKeyBenefit : ITagSpecificValidator<KeyBenefit>
    {
        private readonly IValidationRepository validationRepository;
        private readonly Dalsalix.Ecap.Infrastructure.ISecurityContextProvider siteToken;
        public IsAKeyBenefit(IValidationRepository validationRepository, Dalsalix.Ecap.Infrastructure.ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The rules apply only when the runtime type is exactly KeyBenefit, so subclasses are
            // skipped.
            When(model => model.GetType() == typeof(KeyBenefit), () =>
            {
                RuleFor(model => model.Name)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");

                // Checks stop at the first failure; the final When guards only the minimum-length
                // check, skipping it for null or empty Name.
                RuleFor(p => p.Name)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .When(p => !String.IsNullOrEmpty(p.Name), ApplyConditionTo.CurrentValidator);
            });
        }
        /// <summary>
        /// Both arguments are ignored; the result depends only on the security context.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(KeyBenefit entity)
        {
            return Validate(entity);
        }
    }
}
