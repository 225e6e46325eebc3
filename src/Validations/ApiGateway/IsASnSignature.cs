/*
 * Validates an SnSignature with FluentValidation rules built in the constructor: a signed-in user
 * is required, and the basket, application, file and status fields must pass shared helper checks.
 * IsSatisfiedby runs these rules and returns the result.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.SLSN;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsASnSignature : ITagSpecificValidator<SnSignature>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsASnSignature(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The runtime type must equal SnSignature exactly, so an instance of a derived type
            // gets none of these rules.
            When(model => model.GetType() == typeof(SnSignature), () =>
            {
                // Each chain stops at its first failing check, so a property yields at most one
                // message.
                RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");
                RuleFor(p => p.SnAppBasketId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");
                RuleFor(p => p.SnApplicationId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");
                RuleFor(p => p.FileId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");
                RuleFor(p => p.Status).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");
            });
        }

        /// <summary>
        /// Both arguments are ignored; the result depends only on whether the current security
        /// context has a UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        public override ValidationResult IsSatisfiedby(SnSignature entity)
        {
            return Validate(entity);
        }
    }
}
