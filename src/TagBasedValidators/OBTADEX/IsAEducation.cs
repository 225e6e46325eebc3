/*
 * Checks an Education record's fields before a tag is applied. LevelCompleted and Institution are
 * required strings of 1 to 50 and 1 to 30 characters. StartYear, EndYear and PersonId are
 * optional, but when present they must be four characters long or, for PersonId, a guid. Rules are
 * built once in the constructor and run by FluentValidation through IsSatisfiedby. Failures carry
 * code-like messages such as ERR_MSG_REQUIRED.
 */
using FluentValidation;
using Dalsalix.Ecap.TagValidator;

using Dalsalix.Ecap.Infrastructure;
using Dalsalix.AppSuite.DataDefination.Core;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using TagValidators.MigratedFromWorkflow;
using Dalsalix.Ecap.Entity;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAEducation : ITagSpecificValidator<Education>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsAEducation(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Rules run only when the runtime type is exactly Education, not a derived type.
            When(model => model.GetType() == typeof(Education), () =>
            {

                // Checks run in order and stop at the first failure, so each field reports at most
                // one message.
                RuleFor(p => p.LevelCompleted)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    ;

                RuleFor(p => p.Institution)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");

                // A null or empty year skips the check entirely; "2019" passes, while "19" or
                // "20190" fail, both with the same message.
                When(p => !string.IsNullOrEmpty(p.StartYear), () =>
                {
                    RuleFor(p => p.StartYear)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsLengthEquelFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                        ;
                });

                When(p => !string.IsNullOrEmpty(p.EndYear), () =>
                {
                    RuleFor(p => p.EndYear)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsLengthEquelFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                        ;
                });

                // An absent PersonId is allowed; a non-empty one that is not a guid fails with
                // ERR_MSG_REQUIRED.
                When(p => !string.IsNullOrEmpty(p.PersonId), () =>
                {
                    RuleFor(p => p.PersonId)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_REQUIRED")
                        ;
                });

            }
            );

        }

        /// <summary>
        /// Returns true whenever the injected security context has a non-null UserId; neither
        /// argument is read.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return (siteToken.UserId != null);
        }

        /// <summary>
        /// Runs every rule registered in the constructor against the entity and returns all
        /// collected failures together.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Education entity)
        {
            return Validate(entity);
        }
    }
}
