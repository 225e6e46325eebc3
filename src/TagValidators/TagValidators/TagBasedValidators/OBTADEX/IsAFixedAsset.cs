/*
 * Validates a FixedAsset entity with FluentValidation rules that the constructor registers, and
 * IsSatisfiedby runs them through Validate. The rules apply only when the runtime type is exactly
 * FixedAsset. They cover a login check tied to Name, required fields with type and format checks,
 * and optional fields that are checked only when they hold a value. Each rule chain uses
 * StopOnFirstFailure, so each rule reports at most one message.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLSN;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using System;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    internal class IsAFixedAsset : ITagSpecificValidator<FixedAsset>
    {

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Its UserId decides the login rule, so the outcome depends on the caller's context as
        /// well as the entity.
        /// </summary>
        private readonly SecurityContext siteToken;

        public IsAFixedAsset(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // GetType compares exact types, so an object of a class derived from FixedAsset gets
            // none of these rules.
            this.When((FixedAsset model) => model.GetType() == typeof(FixedAsset), AddFixedAssetRules);
        }

        /// <summary>
        /// Ignores both arguments and checks only the security context, so any Name passes whenever
        /// a user id is present.
        /// </summary>
        private bool IsLoginUser(Selise.Ecap.Entity.EntityBase arg1, string arg2)
        {
            return this.siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(FixedAsset entity)
        {
            return Validate(entity);
        }

        private void AddFixedAssetRules()
        {
            // Attaching the login check to Name makes it run as an ordinary rule, and its failure
            // is reported under Name. Cascade acts per rule, so the separate Name rule below still
            // runs.
            this.RuleFor(model => model.Name).Cascade(FluentValidation.CascadeMode.StopOnFirstFailure).Must(this.IsLoginUser).WithMessage("You are not logged in user");
            // The checks run in order: present, string, GUID. A missing PersonId reports only
            // ERR_MSG_REQUIRED.
            this.RuleFor(p => p.PersonId).Cascade(FluentValidation.CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");
            this.RuleFor(p => p.Name).Cascade(FluentValidation.CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
            this.RuleFor(p => p.Type).Cascade(FluentValidation.CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
            this.RuleFor(p => p.Ownership).Cascade(FluentValidation.CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
            // AssetValue is required, unlike CurrentValue below, which is optional.
            this.RuleFor(p => p.AssetValue).Cascade(FluentValidation.CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidDouble).WithMessage("ERR_MSG_DOUBLE").Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_POSITIVE_NUMBER");
            // ApplyConditionTo.AllValidators puts every check in the chain under the condition, so
            // a null date reports no error.
            this.RuleFor(p => p.AssetValueDate).Cascade(FluentValidation.CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE").When(p => p.AssetValueDate.HasValue, ApplyConditionTo.AllValidators);
            // NaN marks CurrentValue as unset, and a NaN value skips both checks.
            this.RuleFor(p => p.CurrentValue).Cascade(FluentValidation.CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDouble).WithMessage("ERR_MSG_DOUBLE").Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_POSITIVE_NUMBER").When(p => !double.IsNaN(p.CurrentValue), ApplyConditionTo.AllValidators);
            // A null or empty Description skips both length checks. A value that fails a bound
            // gets only that bound's message.
            this.RuleFor(p => p.Description).Cascade(FluentValidation.CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxTwentyFiveHundred).WithMessage("ERR_MSG_MAX_LENGTH_TWENTY_FIVE_HUNDRED").When(p => !string.IsNullOrEmpty(p.Description), ApplyConditionTo.AllValidators);
            this.RuleFor(p => p.Notes).Cascade(FluentValidation.CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinTen).WithMessage("ERR_MSG_MIN_LENGTH_TEN").Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY").When(p => !string.IsNullOrEmpty(p.Notes), ApplyConditionTo.AllValidators);
            // A null FileId skips both checks, so the list is optional.
            this.RuleFor(p => p.FileId).Cascade(FluentValidation.CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY").Must(ValidatorHelpers.IsValidGuidArray).WithMessage("ERR_MSG_GUID_ARRAY").When(p => p.FileId != null, ApplyConditionTo.AllValidators);
        }
    }
}
