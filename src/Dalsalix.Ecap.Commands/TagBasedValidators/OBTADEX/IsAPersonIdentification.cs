/*
 * Validates a PersonIdentification entity with FluentValidation rules. The rules are registered in
 * the constructor and apply only when the object's runtime type is exactly PersonIdentification.
 * Within each rule chain, the first failing check stops that chain, so each chain adds at most one
 * message. IsSatisfiedby runs all the rules and returns the collected failures.
 */
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using FluentValidation;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    internal class IsAPersonIdentification : ITagSpecificValidator<PersonIdentification>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// IsLoginUser reads this security context each time it runs, so the login check reflects
        /// its UserId at validation time.
        /// </summary>
        private readonly SecurityContext siteToken;
        public IsAPersonIdentification(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Default validation for typed
            When(model => model.GetType() == typeof(Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX.PersonIdentification), () => {
                // Custom Validator
                RuleFor(model => model.Type).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not logged in user");

                // This chain on Type is separate from the login rule above it, so a request with
                // no logged-in user and a missing Type reports both messages.
                RuleFor(p => p.Type).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                            .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                            .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                // PersonId must be present, a string and a GUID, checked in that order; a non-GUID
                // string gives ERR_MSG_GUID_STRING.
                RuleFor(p => p.PersonId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                            .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                            .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");
                RuleFor(p => p.IdentificationNo).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                            .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                            .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");


                // Optional Fields Validation
                RuleFor(p => p.IssuedDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE")
                            .When(p => p.IssuedDate.HasValue, ApplyConditionTo.AllValidators);
                // The When condition covers every check in this chain, so a null or empty
                // IssuedPlace skips them all, while "A" fails with ERR_MSG_MIN_LENGTH_TWO.
                RuleFor(p => p.IssuedPlace).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                            .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                            .When(p => !string.IsNullOrEmpty(p.IssuedPlace), ApplyConditionTo.AllValidators);
                RuleFor(p => p.ValidityDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE")
                            .When(p => p.ValidityDate.HasValue, ApplyConditionTo.AllValidators);
                // A null FileId skips both array checks; any non-null value must pass the array
                // check before the GUID-array check runs.
                RuleFor(p => p.FileId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                            .Must(ValidatorHelpers.IsValidGuidArray).WithMessage("ERR_MSG_GUID_ARRAY")
                            .When(p => p.FileId != null, ApplyConditionTo.AllValidators);
            });
        }

        /// <summary>
        /// Both arguments are ignored; the result depends only on whether siteToken.UserId is
        /// non-null.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this.siteToken.UserId != null;
        }

        /// <summary>
        /// Returns the result of Validate, which holds every failure from all the chains.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(PersonIdentification entity)
        {
            return Validate(entity);
        }
    }
}
