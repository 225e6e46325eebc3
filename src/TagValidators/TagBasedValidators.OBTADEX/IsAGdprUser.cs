/*
 * Validates a GdprUser using FluentValidation rules that the constructor registers. One rule fails
 * whenever the injected security context has no user id. UserId and UserPnr each run through
 * ordered helper checks. Callers use IsSatisfiedby, which returns the result of Validate.
 */
using FluentValidation;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entity;


namespace TagValidators.TagBasedValidators.OBTADEX
{
    class IsAGdprUser : ITagSpecificValidator<GdprUser>
    {
        private readonly IValidationRepository validationRepository;
        private readonly Dalsalix.Ecap.Infrastructure.ISimpleLogger ecapLogger;
        private readonly Dalsalix.Ecap.Infrastructure.SecurityContext siteToken;


        public IsAGdprUser(IValidationRepository validationRepository, Dalsalix.Ecap.Infrastructure.ISimpleLogger ecapLogger, Dalsalix.Ecap.Infrastructure.SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Rules apply only when the runtime type is exactly GdprUser, so an instance of a
            // derived type matches no rule and passes with an empty result.
            When(model => model.GetType() == typeof(GdprUser), () => {
               
                // The rule is attached to ItemId only to report the login check, because
                // IsLoginUser ignores the property value.
                RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not logged in user");
               
                // StopOnFirstFailure halts this chain at the first failing Must, so a value that
                // fails IsValid reports only ERR_MSG_REQUIRED and not the later messages.
                RuleFor(p => p.UserId).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");
                
                RuleFor(p => p.UserPnr).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
            });


        }
        /// <summary>
        /// Both arguments are unused, and the result depends only on the security context given to
        /// the constructor.
        /// </summary>
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(GdprUser entity)
        {
            return Validate(entity);
        }

       

    }
}
