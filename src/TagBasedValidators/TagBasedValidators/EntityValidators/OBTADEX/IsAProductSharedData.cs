/*
 * Validates a ProductSharedData entity with FluentValidation rules that the constructor registers
 * once and that run on each call to IsSatisfiedby. A rule tied to ProductId fails when the
 * security context carries no user ID. The product and partner IDs and names are required. The
 * market and category fields are checked only when they hold text. Each field's checks stop at the
 * first failure.
 */
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using FluentValidation.Results;
using TagValidators.MigratedFromWorkflow;
using FluentValidation;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    internal class IsAProductSharedData : ITagSpecificValidator<ProductSharedData>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Read by IsLoginUser each time the rules run, not when the validator is built.
        /// </summary>
        private readonly SecurityContext siteToken;
        public IsAProductSharedData(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The exact type comparison means an instance of a class derived from
            // ProductSharedData skips every rule below and validates with no errors.
            When(model => model.GetType() == typeof(ProductSharedData), () =>
            {
                 // This login check is its own rule chain, so failing it does not stop the
                 // ProductId format checks. A caller with no user ID and an invalid ProductId gets
                 // both messages.
                 RuleFor(model => model.ProductId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser).WithMessage("You are not logged in user");

                // StopOnFirstFailure yields one message per property. For example, a ProductId
                // that fails IsValid reports only ERR_MSG_REQUIRED and never reaches the GUID
                // check.
                RuleFor(p => p.ProductId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");

                RuleFor(p => p.ProductName)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO");

                RuleFor(p => p.PartnerId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");

                RuleFor(p => p.PartnerName)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO");

                // By FluentValidation's default, a trailing When guards every validator in the
                // chain. So a null or empty MarketName skips both checks and counts as valid. The
                // next three optional fields work the same way.
                RuleFor(p => p.MarketName)
                  .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                  .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO").When(p=>!string.IsNullOrEmpty(p.MarketName));

                RuleFor(p => p.MarketTag)
                 .Cascade(CascadeMode.StopOnFirstFailure)
                 .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                 .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO").When(p => !string.IsNullOrEmpty(p.MarketTag));

                RuleFor(p => p.ProductCategory)
                 .Cascade(CascadeMode.StopOnFirstFailure)
                 .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                 .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO").When(p => !string.IsNullOrEmpty(p.ProductCategory));

                RuleFor(p => p.ProductSubCategory)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                   .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO").When(p => !string.IsNullOrEmpty(p.ProductSubCategory));
            
            });
        }

        /// <summary>
        /// Both arguments are ignored, so the result depends only on whether siteToken.UserId is
        /// null.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Returns the combined result of all rules registered in the constructor.
        /// </summary>
        public override ValidationResult IsSatisfiedby(ProductSharedData entity)
        {
            return Validate(entity);
        }
    }
}
