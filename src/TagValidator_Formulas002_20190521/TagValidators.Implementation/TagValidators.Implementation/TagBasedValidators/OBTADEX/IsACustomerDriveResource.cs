/*
 * Validates a CustomerResource with FluentValidation rules that are built once in the constructor
 * and run through IsSatisfiedby. The constructor registers a login check tied to the injected
 * security context, required checks on Name and PersonId, and format checks on six optional string
 * properties that run only when those properties hold text. IsSatisfiedby hands the entity to
 * Validate, which evaluates every registered rule and collects the failure messages. Most of those
 * messages are error keys such as ERR_MSG_REQUIRED rather than display text.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;


namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsACustomerDriveResource : ITagSpecificValidator<CustomerResource>
    {


        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Read on each validation, not at construction, so the login rule reflects the user id
        /// present when Validate runs.
        /// </summary>
        private readonly SecurityContext siteToken;

        public IsACustomerDriveResource(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Matches the exact runtime type, so an instance of a class derived from
            // CustomerResource skips every rule below and validates with no failures.
            this.When(model => model.GetType() == typeof(CustomerResource), () =>
            {
                // This chain is separate from the Name chain on the next line, so a caller without
                // a user id gets this failure alongside any Name failures. StopOnFirstFailure
                // halts each chain at its first failing check, giving at most one message per
                // chain.
                this.RuleFor(model => model.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not logged in user");
                this.RuleFor(p => p.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(m => ValidatorHelpers.IsValid(m)).WithMessage(p => "ERR_MSG_REQUIRED").Must(m => ValidatorHelpers.IsString(m)).WithMessage(p => "ERR_MSG_INVALID_STRING").Must(m => ValidatorHelpers.IsLengthMinOne(m)).WithMessage(p => "ERR_MSG_MIN_LENGTH_ONE").Must(m => ValidatorHelpers.IsLengthMaxFifty(m)).WithMessage(p => "ERR_MSG_MAX_LENGTH_FIFTY");
                // Optional property: a null or empty Type skips these checks entirely, while any
                // non-empty value must pass each check in turn.
                When(p => !string.IsNullOrEmpty(p.Type), () =>
                {
                    RuleFor(p => p.Type).Cascade(CascadeMode.StopOnFirstFailure).Must(m => ValidatorHelpers.IsString(m)).WithMessage(p => "ERR_MSG_INVALID_STRING").Must(m => ValidatorHelpers.IsLengthMinOne(m)).WithMessage(p => "ERR_MSG_MIN_LENGTH_ONE").Must(m => ValidatorHelpers.IsLengthMaxFifty(m)).WithMessage(p => "ERR_MSG_MAX_LENGTH_FIFTY");
                });
                // Required like Name, but its last check reports ERR_MSG_INVALID_ID instead of a
                // length message.
                this.RuleFor(p => p.PersonId).Cascade(CascadeMode.StopOnFirstFailure).Must(m => ValidatorHelpers.IsValid(m)).WithMessage(p => "ERR_MSG_REQUIRED").Must(m => ValidatorHelpers.IsString(m)).WithMessage(p => "ERR_MSG_INVALID_STRING").Must(m => ValidatorHelpers.IsValidGuid(m)).WithMessage(p => "ERR_MSG_INVALID_ID");
                When(p => !string.IsNullOrEmpty(p.Size), () =>
                {
                    RuleFor(p => p.Size).Cascade(CascadeMode.StopOnFirstFailure).Must(m => ValidatorHelpers.IsString(m)).WithMessage(p => "ERR_MSG_INVALID_STRING").Must(m => ValidatorHelpers.IsLengthMinOne(m)).WithMessage(p => "ERR_MSG_MIN_LENGTH_ONE").Must(m => ValidatorHelpers.IsLengthMaxFifty(m)).WithMessage(p => "ERR_MSG_MAX_LENGTH_FIFTY");
                });
                When(p => !string.IsNullOrEmpty(p.FileId), () =>
                {
                    RuleFor(p => p.FileId).Cascade(CascadeMode.StopOnFirstFailure).Must(m => ValidatorHelpers.IsString(m)).WithMessage(p => "ERR_MSG_INVALID_STRING").Must(m => ValidatorHelpers.IsValidGuid(m)).WithMessage(p => "ERR_MSG_INVALID_ID");
                });


                When(p => !string.IsNullOrEmpty(p.Category), () =>
                {
                    RuleFor(p => p.Category).Cascade(CascadeMode.StopOnFirstFailure).Must(m => ValidatorHelpers.IsString(m)).WithMessage(p => "ERR_MSG_INVALID_STRING").Must(m => ValidatorHelpers.IsLengthMinOne(m)).WithMessage(p => "ERR_MSG_MIN_LENGTH_ONE").Must(m => ValidatorHelpers.IsLengthMaxFifty(m)).WithMessage(p => "ERR_MSG_MAX_LENGTH_FIFTY");
                });

                When(p => !string.IsNullOrEmpty(p.Source), () =>
                {
                    RuleFor(p => p.Source).Cascade(CascadeMode.StopOnFirstFailure).Must(m => ValidatorHelpers.IsString(m)).WithMessage(p => "ERR_MSG_INVALID_STRING").Must(m => ValidatorHelpers.IsLengthMinOne(m)).WithMessage(p => "ERR_MSG_MIN_LENGTH_ONE").Must(m => ValidatorHelpers.IsLengthMaxFifty(m)).WithMessage(p => "ERR_MSG_MAX_LENGTH_FIFTY");
                });


                When(p => !string.IsNullOrEmpty(p.UniqueId), () =>
                {
                    RuleFor(p => p.UniqueId).Cascade(CascadeMode.StopOnFirstFailure).Must(m => ValidatorHelpers.IsString(m)).WithMessage(p => "ERR_MSG_INVALID_STRING").Must(m => ValidatorHelpers.IsLengthMinOne(m)).WithMessage(p => "ERR_MSG_MIN_LENGTH_ONE").Must(m => ValidatorHelpers.IsLengthMaxFifty(m)).WithMessage(p => "ERR_MSG_MAX_LENGTH_FIFTY");
                });
            });
        }

        /// <summary>
        /// Ignores both arguments, the object being validated and the Name value, and depends only
        /// on whether the security context carries a user id.
        /// </summary>
        private  bool IsLoginUser(Dalsalix.Ecap.Entity.EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null ;
        }

        /// <summary>
        /// Runs all rules registered in the constructor against the entity; the result lists a
        /// failure for every chain that failed, not just the first.
        /// </summary>
        public override ValidationResult IsSatisfiedby(CustomerResource entity)
        {
            return Validate(entity);
        }
    }
}
