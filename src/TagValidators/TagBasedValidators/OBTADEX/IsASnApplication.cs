/*
 * Validates an SnApplication with FluentValidation rules built in the constructor and run through
 * IsSatisfiedby. A login check on ItemId comes first, then required, string and length checks on
 * the text fields and a GUID check on CustomerId. The login check depends only on the injected
 * SecurityContext, so it passes or fails the same way for every entity.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using System;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsASnApplication : ITagSpecificValidator<SnApplication>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsASnApplication(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Rules apply only to an object whose runtime type is exactly SnApplication, so a
            // derived type passes with no errors.
            When(model => model.GetType() == typeof(SnApplication), () =>
            {
                // The predicate ignores both ItemId and the entity and checks only
                // siteToken.UserId, so a null user id fails this rule whatever the entity holds.
                RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not logged in user");
                // With StopOnFirstFailure, a Title that fails IsValid never reaches IsString or
                // IsLengthMinFive, so at most one of the three messages appears.
                RuleFor(p => p.Title).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinFive).WithMessage("ERR_MSG_MIN_LENGTH_FIVE");
                RuleFor(p => p.Customer).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");
                // CustomerId has only the GUID check, so a bad value reports ERR_MSG_REQUIRED
                // rather than an invalid-id message.
                RuleFor(p => p.CustomerId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.AdvisorName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");
                RuleFor(p => p.Status).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_THREE");
            });
        }

        private bool IsLoginUser(EntityBase arg1, String arg2)
        {
            return siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SnApplication entity)
        {
            return this.Validate(entity);
        }
    }
}
