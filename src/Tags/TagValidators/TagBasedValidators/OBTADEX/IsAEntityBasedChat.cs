/*
 * Checks an EntityBasedChat entity with FluentValidation rules that the constructor registers
 * once. TopicName and TopicEntityName must pass a required check and then lengths of one to fifty,
 * TopicId must be required and a GUID, and Recipients must be required, an array, and a GUID
 * array, in that order. Each chain stops at its first failure, so a property reports at most one
 * message. IsSatisfiedby runs Validate over these rules.
 */
using FluentValidation;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAEntityBasedChat : Dalsalix.Ecap.TagValidator.ITagSpecificValidator<Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX.EntityBasedChat>
    {
        public IsAEntityBasedChat(Dalsalix.Ecap.TagValidator.IValidationRepository validationRepository, Dalsalix.Ecap.Infrastructure.ISimpleLogger ecapLogger, Dalsalix.Ecap.Infrastructure.SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;


            // Rules apply only when the runtime type equals EntityBasedChat exactly, so subclasses
            // get none of them.
            When(model => model.GetType() == typeof(Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX.EntityBasedChat), () =>
            {
                // Checks run in order under StopOnFirstFailure: a failed IsValid reports
                // ERR_MSG_REQUIRED and skips both length checks, and a failed min-one check skips
                // the max-fifty check.
                RuleFor(p => p.TopicName) //EntityBasedChat Modal
                                .Cascade(CascadeMode.StopOnFirstFailure)
                                    .Must(ValidatorHelpers.IsValid)
                                    .WithMessage("ERR_MSG_REQUIRED")
                                    .Must(ValidatorHelpers.IsLengthMinOne)
                                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");



                RuleFor(p => p.TopicEntityName) //EntityBasedChat Modal
                                .Cascade(CascadeMode.StopOnFirstFailure)
                                    .Must(ValidatorHelpers.IsValid)
                                    .WithMessage("ERR_MSG_REQUIRED")
                                    .Must(ValidatorHelpers.IsLengthMinOne)
                                    .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                // IsValidGuid runs only after IsValid passes, so an input that fails the required
                // check gets ERR_MSG_REQUIRED rather than the GUID message.
                RuleFor(p => p.TopicId) //EntityBasedChat Modal
                                .Cascade(CascadeMode.StopOnFirstFailure)
                                    .Must(ValidatorHelpers.IsValid)
                                    .WithMessage("ERR_MSG_REQUIRED")
                                    .Must(ValidatorHelpers.IsValidGuid)
                                    .WithMessage("ERR_MSG_INVALID_PROPOSED_USERID")
                                ;

                // The array shape is checked before the element check, so a non-array value
                // reports ERR_MSG_ARRAY and IsValidGuidArray does not run on it.
                RuleFor(p => p.Recipients) //EntityBasedChat Modal
                                .Cascade(CascadeMode.StopOnFirstFailure)
                                    .Must(ValidatorHelpers.IsValid)
                                    .WithMessage("ERR_MSG_REQUIRED")
                                    .Must(ValidatorHelpers.IsValidArray)
                                    .WithMessage("ERR_MSG_ARRAY")
                                    .Must(ValidatorHelpers.IsValidGuidArray)
                                    .WithMessage("ERR_MSG_STRING_ARRAY");
            });
        }

        /// <summary>
        /// Returns true only when the security context has a non-null UserId; both arguments are
        /// ignored.
        /// </summary>
        private bool IsLoginUser(Dalsalix.Ecap.Entity.EntityBase arg1, string arg2)
        {
            return this.siteToken.UserId != null;

        }

        /// <summary>
        /// Runs the constructor-registered rules on the entity and returns FluentValidation's
        /// result with any failure messages.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX.EntityBasedChat entity)
        {
            return this.Validate(entity);
        }


        #region Fields & Fluentvalidation Methods

        private readonly Dalsalix.Ecap.TagValidator.IValidationRepository validationRepository;
        private readonly Dalsalix.Ecap.Infrastructure.ISimpleLogger ecapLogger;
        /// <summary>
        /// Security context whose UserId IsLoginUser reads.
        /// </summary>
        private readonly Dalsalix.Ecap.Infrastructure.SecurityContext siteToken;

        #endregion
    }
}
