/*
 * Validates a Goals entity against rules that the constructor registers: a login check tied to the
 * security context, required Title, PersonId and GoalsCategory, and optional fields that are
 * checked only when present. Age, Year and GoalValue count as absent when NaN, and Description and
 * ModifierName count as absent when null or empty. IsSatisfiedby passes the entity to Validate and
 * returns its result.
 */
using FluentValidation;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entity;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    class IsAGoal : ITagSpecificValidator<Goals>
    {
        private readonly IValidationRepository validationRepository;
        private readonly Dalsalix.Ecap.Infrastructure.ISimpleLogger ecapLogger;
        private readonly Dalsalix.Ecap.Infrastructure.SecurityContext siteToken;


        public IsAGoal(IValidationRepository validationRepository, Dalsalix.Ecap.Infrastructure.ISimpleLogger ecapLogger, Dalsalix.Ecap.Infrastructure.SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The exact-type test means an instance of a class derived from Goals matches none of
            // the rules below.
            When(model => model.GetType() == typeof(Goals), () => {
               
                // IsLoginUser looks only at siteToken.UserId, so this fails for every entity while
                // no user is set, whatever ItemId holds.
                RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not logged in user");
               
                RuleFor(p => p.Title).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                
                RuleFor(p => p.PersonId).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_ARRAY");
                
                // A NaN Age skips both checks and so passes. Any other value must pass IsValidInt
                // before IsPositiveIntValue runs, and only the first failure is reported.
                When(p => !double.IsNaN(p.Age), () =>
                {
                    RuleFor(p => p.Age).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                        .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");
                });
                
                // Year follows the same pattern as Age, where NaN skips the checks.
                When(p => !double.IsNaN(p.Year), () =>
                {
                    RuleFor(p => p.Year).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                        .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");
                });
                
                // A null or empty Description is accepted. A non-empty one must pass the string
                // check and then both length helpers in order.
                When(p => !string.IsNullOrEmpty(p.Description), () =>
                {
                    RuleFor(p => p.Description).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                        .Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE")
                        .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                });
                
                // GoalValue uses the double and positive-value helpers instead of the int ones,
                // and NaN again skips them.
                When(p => !double.IsNaN(p.GoalValue), () =>
                {
                    RuleFor(p => p.GoalValue).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidDouble).WithMessage("ERR_MSG_DOUBLE")
                        .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");
                });
                
                // Unlike the optional fields, GoalsCategory has no presence guard, so it is
                // checked on every Goals entity.
                RuleFor(p => p.GoalsCategory).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                
                // A null or empty ModifierName passes. A non-empty one stops at the first failing
                // helper.
                When(p => !string.IsNullOrEmpty(p.ModifierName), () =>
                {
                    RuleFor(p => p.ModifierName).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                        .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                });
            });


        }
        /// <summary>
        /// Both arguments are unused, and the result depends only on the security context passed to
        /// the constructor.
        /// </summary>
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Goals entity)
        {
            return Validate(entity);
        }

       

    }
}
