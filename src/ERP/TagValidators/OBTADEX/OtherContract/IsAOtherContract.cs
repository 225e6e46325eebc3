/*
 * Validates an OtherContract entity with FluentValidation rules built once, in the constructor.
 * Each rule checks one property with ValidatorHelpers predicates and reports a fixed message key,
 * such as ERR_MSG_REQUIRED, on failure. Callers use IsSatisfiedby, which runs every rule and
 * returns the combined result. Most rules are skipped when their property is null or empty, so
 * those fields are optional, but a few have no skip condition and are always checked.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsAOtherContract : ITagSpecificValidator<OtherContract>
    {
        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// Supplies the security context that IsLoginUser reads; it is stored here but read only
        /// inside that method.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;


        public IsAOtherContract(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // Compares the exact runtime type, so an instance of a subclass of OtherContract skips
            // every rule in this block.
            When(model => model.GetType() == typeof(OtherContract),
                () =>
                {


                    // StopOnFirstFailure means a Title that fails the first check never reaches
                    // the second, so at most one message per property. The trailing When covers
                    // both Must calls, so a null or empty Title produces no error.
                    RuleFor(p => p.Title).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                        .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                        .When(p => !string.IsNullOrEmpty(p.Title));

                    RuleFor(p => p.ContractNumber).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                        .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY")
                        .When(p => !string.IsNullOrEmpty(p.ContractNumber));

                    // CategoryName only ever gets ERR_MSG_REQUIRED from IsValid, and only when it
                    // is non-empty, because the When condition skips null or empty values.
                    RuleFor(p => p.CategoryName).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                        .When(p => !string.IsNullOrEmpty(p.CategoryName));

                    // The HasValue guard keeps a null TotalPayment out of both predicates. A set
                    // value is checked with IsPositiveValue first, and IsValueMaxTenDigit runs
                    // only if that passes.
                    RuleFor(p => p.TotalPayment).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                        .Must(ValidatorHelpers.IsValueMaxTenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_TEN_DIGIT")
                        .When(p => p.TotalPayment.HasValue);

                    RuleFor(p => p.InstallmentAmount).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_MINIMUM_VALUE_ZERO")
                        .Must(ValidatorHelpers.IsValueMaxTenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_TEN_DIGIT")
                        .When(p => p.InstallmentAmount.HasValue);


                    // PaymentFrequency has no When, so IsValid runs on every OtherContract,
                    // including when the value is null or empty.
                    RuleFor(p => p.PaymentFrequency).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                    RuleFor(p => p.StartDate).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE")
                        .When(p => p.StartDate.HasValue);

                    RuleFor(p => p.EndDate).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE")
                        .When(p => p.EndDate.HasValue);

                    RuleFor(p => p.SignedDate).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE")
                        .When(p => p.SignedDate.HasValue);

                    // PartnerName and PartnerItemId below also lack a When, so null or empty
                    // values still reach IsLengthMinOne and can report ERR_MSG_MIN_LENGTH_ONE.
                    RuleFor(p => p.PartnerName).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                        .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");

                    RuleFor(p => p.PartnerItemId).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                        .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");

                    RuleFor(p => p.Source).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                        .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY")
                        .When(p => !string.IsNullOrEmpty(p.Source));

                    // A non-empty Note that fails IsLengthMinTen reports only
                    // ERR_MSG_MIN_LENGTH_TEN; the maximum-length check is never reached.
                    RuleFor(p => p.Note).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsLengthMinTen).WithMessage("ERR_MSG_MIN_LENGTH_TEN")
                        .Must(ValidatorHelpers.IsLengthMaxOneThousand).WithMessage("ERR_MSG_MAX_LENGTH_ONE_THOUSAND")
                        .When(p => !string.IsNullOrEmpty(p.Note));

                    // PersonId is kept as a string and is checked with IsValidGuid only when it is
                    // present.
                    RuleFor(p => p.PersonId).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID")
                        .When(p => !string.IsNullOrEmpty(p.PersonId));

                });
        }


        /// <summary>
        /// Ignores both arguments and returns true only when the current security context has a
        /// non-null UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Runs the rules from the constructor through the inherited Validate and returns its
        /// result unchanged.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(OtherContract entity)
        {
            return Validate(entity);
        }
    }
}
