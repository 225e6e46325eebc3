/*
 * Validates ProjectEmailTemplate entities through the shared tag-validator base. The constructor
 * only stores the validation repository and security context provider and adds no rules, so
 * IsSatisfiedby returns whatever the base Validate produces for the template.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.JobPortal;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System.Net.Mail;
using Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal;

namespace TagValidators
{
    public class IsAProjectEmailTemplateTagValidator : ITagSpecificValidator<ProjectEmailTemplate>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsAProjectEmailTemplateTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {

            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
        }
        public override ValidationResult IsSatisfiedby(ProjectEmailTemplate entity)
        {
            return base.Validate(entity);
        }
    }
}
