/*
 * Validates an SNAdvisorPromotionStatus with FluentValidation rules built once in the constructor
 * and run through IsSatisfiedby. Status, AdvisorPersonId and SNAdvisorPromotionId each get a
 * required check and then a string or GUID check. Status also gets a login check that reads the
 * injected SecurityContext when validation runs, not any field of the entity.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using System;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsASnAdvisorPromotionStatus : ITagSpecificValidator<SNAdvisorPromotionStatus>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsASnAdvisorPromotionStatus(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The rules apply only when the runtime type is exactly SNAdvisorPromotionStatus, so
            // an instance of a derived type skips all of them and validates with no errors.
            When(model => model.GetType() == typeof(SNAdvisorPromotionStatus), () =>
            {
                RuleFor(p => p.Status).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.AdvisorPersonId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");
                RuleFor(p => p.SNAdvisorPromotionId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");
                // This is a separate rule, so the login check still runs when the Status chain
                // above fails. With no WithMessage, it reports FluentValidation's default message.
                RuleFor(p => p.Status).Must(IsLoginUser);
            });
        }

        private bool IsLoginUser(EntityBase arg1, String arg2)
        {
            return siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SNAdvisorPromotionStatus entity)
        {
            return this.Validate(entity);
        }
    }
}
