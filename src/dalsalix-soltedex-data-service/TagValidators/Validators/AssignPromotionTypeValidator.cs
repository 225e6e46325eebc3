/*
 * Validates an SNAdvisorPromotionStatus, with rules registered in the constructor and run by
 * IsSatisfiedby. Status, AdvisorPersonId and SNAdvisorPromotionId are required, both ids must be
 * GUIDs, and one more rule on Status depends on the caller's security context.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.SLSN;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsASnAdvisorPromotionStatus : ITagSpecificValidator<SNAdvisorPromotionStatus>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsASnAdvisorPromotionStatus(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // Rules run only when the runtime type equals SNAdvisorPromotionStatus, so a derived
            // type skips all of them.
            When(model => model.GetType() == typeof(SNAdvisorPromotionStatus), () =>
            {
                RuleFor(p => p.Status).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_REQUIRED");
                // With Stop cascade, a missing id reports ERR_MSG_REQUIRED and skips the GUID
                // check, while a present non-GUID value reports ERR_MSG_INVALID_ID.
                RuleFor(p => p.AdvisorPersonId).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");
                RuleFor(p => p.SNAdvisorPromotionId).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");
                // This is a separate rule chain, so it runs even when the Status checks above
                // fail, and it sets no custom message.
                RuleFor(p => p.Status).Must(IsLoginUser);
            });
        }

        /// <summary>
        /// Ignores both arguments and passes only when the current security context has a non-null
        /// UserId.
        /// </summary>
        private bool IsLoginUser(Dalsalix.Ecap.GraphQL.Entity.EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SNAdvisorPromotionStatus entity)
        {
            return Validate(entity);
        }
    }
}
