/*
 * Validates an SnApplicationBasket with FluentValidation rules set up in the constructor and run
 * through IsSatisfiedby. SnApplicationId carries both a login check, which reads only the injected
 * SecurityContext, and a GUID check. CategoryId must be a GUID, and Category and SubCategory must
 * pass IsValid.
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
    public class IsASnApplicationBasket : ITagSpecificValidator<SnApplicationBasket>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsASnApplicationBasket(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Only an object whose runtime type is exactly SnApplicationBasket is checked, so
            // derived types validate with no errors.
            When(model => model.GetType() == typeof(SnApplicationBasket), () =>
            {
                // This is its own rule, so a null siteToken.UserId is reported even when
                // SnApplicationId also fails the GUID check below.
                RuleFor(model => model.SnApplicationId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor(p => p.SnApplicationId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.CategoryId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.Category).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.SubCategory).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
            });
        }

        private bool IsLoginUser(EntityBase arg1, String arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Runs every rule registered in the constructor and returns FluentValidation's result
        /// object instead of throwing when checks fail.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SnApplicationBasket entity)
        {
            return this.Validate(entity);
        }
    }
}
