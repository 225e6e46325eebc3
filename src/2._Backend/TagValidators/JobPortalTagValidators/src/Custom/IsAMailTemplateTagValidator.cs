/*
 * Wraps the generic validation entry point for email templates. The constructor stores the
 * repository and the security context but registers no rules of its own. IsSatisfiedby returns
 * whatever Validate produces for the template.
 */
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entities.PrimaryEntities.MailService;

namespace TagValidators
{
    public class IsAMailTemplateTagValidator : ITagSpecificValidator<EmailTemplate>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsAMailTemplateTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
        }
        public override ValidationResult IsSatisfiedby(EmailTemplate entity)
        {
            return Validate(entity);
        }
    }
}
