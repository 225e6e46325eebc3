/*
 * Validates a ServiceCheck with FluentValidation rules that are registered once in the constructor
 * and run when IsSatisfiedby is called. A login rule first checks the injected security context.
 * The person id must then be present, a string and a GUID. Each of the six question descriptions
 * is checked only when it is non-empty.
 */
using FluentValidation;
using Dalsalix.Ecap.Entity;
using TagValidators.MigratedFromWorkflow;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    internal class IsAServiceCheck : ITagSpecificValidator<ServiceCheck>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Read on every validation by IsLoginUser, so the login rule follows whatever UserId the
        /// context holds at that moment.
        /// </summary>
        private readonly SecurityContext siteToken;

        public IsAServiceCheck(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The exact type comparison means a subclass of ServiceCheck skips every rule below
            // and validates as valid.
            When(model => model.GetType() == typeof(ServiceCheck),
                () =>
                {
                    // This is its own rule chain, so a login failure does not stop the PersonId
                    // checks that follow; both failures can be reported together.
                    RuleFor(model => model.PersonId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                    .WithMessage("You are not logged in user");

                    // StopOnFirstFailure ends this chain at the first failing check; for example,
                    // a missing PersonId reports only ERR_MSG_REQUIRED, not the string or GUID
                    // messages.
                    RuleFor(p => p.PersonId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid)
                                                .WithMessage("ERR_MSG_REQUIRED")
                                                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                                .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");


                   // Null or empty descriptions skip validation entirely, so each description is
                   // optional; the same pattern repeats for questions two to six.
                   When(p => !string.IsNullOrEmpty(p.QuesOneDescription), () => { RuleFor(p => p.QuesOneDescription).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString)
                                                .WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE"); });

                    When(p => !string.IsNullOrEmpty(p.QuesTwoDescription), () => { RuleFor(p => p.QuesTwoDescription).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString)
                                              .WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE"); });

                    When(p => !string.IsNullOrEmpty(p.QuesThreeDescription), () => { RuleFor(p => p.QuesThreeDescription).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString)
                                              .WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE"); });
                    
                    When(p => !string.IsNullOrEmpty(p.QuesFourDescription), () => { RuleFor(p => p.QuesFourDescription).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString)
                                              .WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE"); });

                    When(p => !string.IsNullOrEmpty(p.QuesFiveDescription), () => { RuleFor(p => p.QuesFiveDescription).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString)
                                              .WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE"); });

                    When(p => !string.IsNullOrEmpty(p.QuesSixDescription), () => { RuleFor(p => p.QuesSixDescription).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString)
                                              .WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE"); });

                });
        }

        /// <summary>
        /// Matches the Must overload that takes the root object and the property value, but neither
        /// argument is read; the result depends only on whether siteToken.UserId is null.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (siteToken.UserId == null)
                return false;

            return true;
        }

        /// <summary>
        /// Runs every registered rule on the entity and returns the collected failures.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(ServiceCheck entity)
        {
            return Validate(entity);
        }

    }
}
