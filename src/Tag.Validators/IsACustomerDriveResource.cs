/*
 * Checks a CustomerResource before it is accepted: the constructor registers FluentValidation
 * rules, and IsSatisfiedby runs them through Validate and returns the result. The rules apply only
 * when the runtime type is exactly CustomerResource. One rule checks for a signed-in user through
 * the injected security context. Name and PersonId are required, while the other string properties
 * are checked only when they are non-empty. Each chain stops at its first failing check, so each
 * rule adds at most one error code.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsACustomerDriveResource : ITagSpecificValidator<CustomerResource>
    {
        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// Supplies the security context that IsLoginUser reads on every validation.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;

        public IsACustomerDriveResource(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // This compares the exact runtime type, so an instance of a class derived from
            // CustomerResource matches none of the rules below and validates with no errors.
            When(model => model.GetType() == typeof(CustomerResource), () =>
            {
                // The sign-in check is its own rule on Name, so it runs whatever Name's other
                // checks find. An anonymous request with a missing Name gets both
                // YOU_ARE_NOT_LOGGED_IN and ERR_MSG_REQUIRED.
                RuleFor(model => model.Name).Cascade(CascadeMode.StopOnFirstFailure)
                                            .Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");

                // Because of StopOnFirstFailure, a Name that fails IsValid is never passed to the
                // later checks, and only ERR_MSG_REQUIRED is reported for it.
                RuleFor(p => p.Name)
                  .Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                  .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_INVALID_STRING")
                  .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                  .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                // A null or empty Type skips this whole chain, so "" passes even though the chain
                // holds a minimum-length check.
                When(p => !string.IsNullOrEmpty(p.Type), () =>
                {
                    RuleFor(p => p.Type)
                      .Cascade(CascadeMode.StopOnFirstFailure)
                      .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_INVALID_STRING")
                      .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                      .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                });

                // Unlike the optional id rule on FileId, a missing PersonId is reported as
                // ERR_MSG_REQUIRED before any format check runs.
                RuleFor(p => p.PersonId)
                  .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                  .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_INVALID_STRING")
                  .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");

                When(p => !string.IsNullOrEmpty(p.Size), () =>
                {
                    RuleFor(p => p.Size)
                      .Cascade(CascadeMode.StopOnFirstFailure)
                      .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_INVALID_STRING")
                      .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                      .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
                });

                When(p => !string.IsNullOrEmpty(p.FileId), () =>
                {
                    // FileId gets no length checks, only the string and id-format checks.
                    RuleFor(p => p.FileId)
                      .Cascade(CascadeMode.StopOnFirstFailure)
                      .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_INVALID_STRING")
                      .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");
                });

                When(p => !string.IsNullOrEmpty(p.Category), () =>
                {
                    RuleFor(p => p.Category)
                       .Cascade(CascadeMode.StopOnFirstFailure)
                       .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_INVALID_STRING")
                       .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                       .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                });

                When(p => !string.IsNullOrEmpty(p.Source), () =>
                {
                    RuleFor(p => p.Source)
                      .Cascade(CascadeMode.StopOnFirstFailure)
                      .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_INVALID_STRING")
                      .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                      .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                });

                When(p => !string.IsNullOrEmpty(p.UniqueId), () =>
                {
                    RuleFor(p => p.UniqueId)
                      .Cascade(CascadeMode.StopOnFirstFailure)
                      .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_INVALID_STRING")
                      .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                      .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                });
            });

        }
        /// <summary>
        /// Both arguments are ignored, so the result is the same for every Name. It depends only on
        /// whether the current security context has a non-null UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2) 
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// This adds nothing beyond Validate; callers read the returned ValidationResult for its
        /// error codes.
        /// </summary>
        public override ValidationResult IsSatisfiedby(CustomerResource entity)
        {
            return Validate(entity);
        }

    }
}
