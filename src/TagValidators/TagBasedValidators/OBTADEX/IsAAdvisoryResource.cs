/*
 * Validates an AdvisoryResource with FluentValidation rules that the constructor builds once, and
 * IsSatisfiedby runs them through Validate. The rules apply only when the runtime type is exactly
 * AdvisoryResource. Type is first checked against the login state held in the injected
 * SecurityContext, and then checked as a required non-empty string. ProductId must be a GUID
 * string, while Description and Url are checked only when present.
 */
using FluentValidation;
using FluentValidation.Results;
using System;
using System.Linq.Expressions;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Entity.Models;
using Dalsalix.Ecap.Framework.Static;
using Dalsalix.Ecap.Infrastructure.Repository.Contracts;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    class IsAAdvisoryResource : ITagSpecificValidator<AdvisoryResource>
    {
        private readonly IValidationRepository validationRepository;

        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public IsAAdvisoryResource(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The exact type comparison means that an instance of a derived type gets none of
            // these rules, so it validates with no errors.
            When(model => model.GetType() == typeof(AdvisoryResource), () =>
            {

                //One of the use of CascadeMode.StopOnFirstFailure is to prevent the unhandled exceptions that could occur for subsequent validators when previous ones have already failed.

                RuleFor(p => p.Type)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not logged in user");

                // This is a separate chain from the login rule above, and cascade stops only
                // within one chain. A user who is not logged in therefore still gets the Type
                // field errors reported as well.
                RuleFor(p => p.Type)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                RuleFor(p => p.ProductId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");
                // A null or empty Description skips these checks entirely, which makes the field
                // optional.
                When(p => !string.IsNullOrEmpty(p.Description), () =>
                {
                    RuleFor(p => p.Description)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                });
                When(p => !string.IsNullOrEmpty(p.Url), () =>
                {   
                    RuleFor(p => p.Url)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsValidSiteUrl).WithMessage("ERR_MSG_SITE_URL");
                });

            });

        }

        /// <summary>
        /// Both arguments are ignored. The result depends only on siteToken.UserId, so it is the
        /// same for every entity this instance validates.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(AdvisoryResource entity)
        {
            return Validate(entity);
        }
    }
}
