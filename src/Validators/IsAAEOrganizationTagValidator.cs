/*
 * Validates an AEOrganization before it receives its tag. The only rule requires a non-empty
 * OrganizationName and reports the NAME_REQUIRED key if it is empty. The injected repository and
 * security context are stored, but this rule does not read them.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.Security;
using Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System.Net.Mail;

namespace TagValidators
{
    public class IsAAEOrganizationTagValidator : ITagSpecificValidator<AEOrganization>        
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsAAEOrganizationTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            RuleFor(model => model.OrganizationName).NotEmpty().WithMessage("NAME_REQUIRED");
   
        }

        /// <summary>
        /// Delegates to Validate, so failures are collected into the returned result rather than
        /// thrown.
        /// </summary>
        public override ValidationResult IsSatisfiedby(AEOrganization entity)
        {
            return Validate(entity);
        }
    }
}
