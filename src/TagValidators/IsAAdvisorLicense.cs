/*
 * Validates an AdvisorLicense entity with FluentValidation rules set up in the constructor, and
 * returns the result of Validate through IsSatisfiedby. These rules have no emptiness guard, so
 * every check runs on each AdvisorLicense instance.
 */
using FluentValidation;
using Microsoft.Extensions.Logging;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsAAdvisorLicense : ITagSpecificValidator<AdvisorLicense>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;


        public IsAAdvisorLicense(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(AdvisorLicense), () =>
            {
                // LicenseId and LicenseName each report ERR_MSG_REQUIRED whenever
                // ValidatorHelpers.IsValid rejects the value.
                RuleFor(p => p.LicenseId)
                    .Cascade(CascadeMode.Stop)
                   .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");


                RuleFor(p => p.LicenseName)
                    .Cascade(CascadeMode.Stop)
                  .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");


                // IssueDate adds ERR_MSG_INVALID_DATE when it fails IsValidDateTime.
                RuleFor(p => p.IssueDate)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");

                RuleFor(p => p.IssueDate)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE");


            });

        }
        /// <summary>
        /// Returns true when the current security context carries a non-null UserId.
        /// </summary>
        private bool IsLoginUser(Dalsalix.Ecap.GraphQL.Entity.EntityBase arg1, string arg2)
        {
            var context = siteToken.GetSecurityContext();
            return context.UserId != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(AdvisorLicense entity)
        {
            return Validate(entity);
        }
    }
}
