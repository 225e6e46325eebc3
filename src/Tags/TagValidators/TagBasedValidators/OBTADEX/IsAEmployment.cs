/*
 * Checks an Employment entity against FluentValidation rules that the constructor registers once.
 * Designation, Industry and CompanyName each get a required check and then min-one and max-thirty
 * length checks. Type must pass a required check, EmployedSince must be present and a valid date,
 * and EmployedTill and PersonId are checked only under their own conditions. Callers go through
 * IsSatisfiedby, which runs Validate over the rules built here, so the rules exist before any call
 * can use them.
 */
using FluentValidation;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAEmployment : Dalsalix.Ecap.TagValidator.ITagSpecificValidator<Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX.Employment>
    {
        /// <summary>
        /// Rules are registered in the constructor, so every call to IsSatisfiedby on one instance
        /// runs the same rule set.
        /// </summary>
        public IsAEmployment(Dalsalix.Ecap.TagValidator.IValidationRepository validationRepository, Dalsalix.Ecap.Infrastructure.ISimpleLogger ecapLogger, Dalsalix.Ecap.Infrastructure.SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;


            // The rule block applies only when the runtime type is exactly Employment; an instance
            // of a subclass fails this equality check and gets none of these rules.
            When(model => model.GetType() == typeof(Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX.Employment), () =>
            {
                // StopOnFirstFailure ends the chain at the first failing check, so each property
                // reports at most one message. If IsValid fails, only ERR_MSG_REQUIRED is reported
                // and neither length check runs; if IsValid passes but IsLengthMinOne fails, the
                // max-thirty check is skipped.
                RuleFor(p => p.Designation)
                                .Cascade(CascadeMode.StopOnFirstFailure)
                                    .Must(ValidatorHelpers.IsValid)
                                    .WithMessage("ERR_MSG_REQUIRED")
                                    .Must(ValidatorHelpers.IsLengthMinOne)
                                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                    .Must(ValidatorHelpers.IsLengthMaxThirty)
                                    .WithMessage("ERR_MSG_MAX_LENGTH_THIRTY")
                                ;

                RuleFor(p => p.Industry)
                                .Cascade(CascadeMode.StopOnFirstFailure)
                                    .Must(ValidatorHelpers.IsValid)
                                    .WithMessage("ERR_MSG_REQUIRED")
                                    .Must(ValidatorHelpers.IsLengthMinOne)
                                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                    .Must(ValidatorHelpers.IsLengthMaxThirty)
                                    .WithMessage("ERR_MSG_MAX_LENGTH_THIRTY")
                                ;

                RuleFor(p => p.CompanyName)
                                .Cascade(CascadeMode.StopOnFirstFailure)
                                    .Must(ValidatorHelpers.IsValid)
                                    .WithMessage("ERR_MSG_REQUIRED")
                                    .Must(ValidatorHelpers.IsLengthMinOne)
                                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                    .Must(ValidatorHelpers.IsLengthMaxThirty)
                                    .WithMessage("ERR_MSG_MAX_LENGTH_THIRTY")
                                ;

                RuleFor(p => p.Type)
                                .Cascade(CascadeMode.StopOnFirstFailure)
                                    .Must(ValidatorHelpers.IsValid)
                                    .WithMessage("ERR_MSG_REQUIRED");

                // NotNull comes first, so IsValidDateTime never receives a null value; a missing
                // date gives ERR_MSG_REQUIRED alone.
                RuleFor(p => p.EmployedSince)
                                .Cascade(CascadeMode.StopOnFirstFailure)
                                    .NotNull().WithMessage("ERR_MSG_REQUIRED")
                                    .Must(ValidatorHelpers.IsValidDateTime)
                                    .WithMessage("ERR_MSG_VALID_DATE")
                                ;

                // The trailing When covers the whole chain. With IsStillWorking true, EmployedTill
                // is not checked at all and may be null; with it false, a null value yields
                // ERR_MSG_REQUIRED and a non-null one must pass IsValidDateTime.
                RuleFor(p => p.EmployedTill).Cascade(CascadeMode.StopOnFirstFailure).NotNull()
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsValidDateTime)
                    .WithMessage("ERR_MSG_VALID_DATE")
                    .When(p => !p.IsStillWorking);

                // PersonId is optional: for null or "" the GUID check is skipped, and any other
                // value must pass IsValidGuid.
                RuleFor(p => p.PersonId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValidGuid)
                    .WithMessage("ERR_MSG_VALID_DATE")
                    .When(p => !string.IsNullOrEmpty(p.PersonId));
            });
        }

        /// <summary>
        /// Ignores both arguments and returns true only when the security context carries a
        /// non-null UserId.
        /// </summary>
        private bool IsLoginUser(Dalsalix.Ecap.Entity.EntityBase arg1, string arg2)
        {
            return this.siteToken.UserId != null;

        }


        /// <summary>
        /// Returns the result of running every rule registered in the constructor against the given
        /// entity.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX.Employment entity)
        {
            return this.Validate(entity);
        }


        #region Fields & Fluentvalidation Methods

        private readonly Dalsalix.Ecap.TagValidator.IValidationRepository validationRepository;
        private readonly Dalsalix.Ecap.Infrastructure.ISimpleLogger ecapLogger;
        /// <summary>
        /// Security context read by IsLoginUser for the current UserId.
        /// </summary>
        private readonly Dalsalix.Ecap.Infrastructure.SecurityContext siteToken;

        #endregion

    }
}
