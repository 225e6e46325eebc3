/*
 * Validates a PdfGenerationQuery. The constructor registers rules that apply only when the
 * object's runtime type is exactly PdfGenerationQuery, and IsSatisfiedby runs them through
 * Validate and returns the collected failures. One rule fails when the security context has no
 * user id. The other checks that ItemId is present, a string and a GUID, stopping at its first
 * failing check.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.CustomerCloud;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System.Text.Json;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsAPdfGenerationQuery : ITagSpecificValidator<PdfGenerationQuery>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsAPdfGenerationQuery(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The exact type comparison means a subclass of PdfGenerationQuery gets none of these
            // rules.
            When(model => model.GetType() == typeof(Selise.Ecap.Entities.PrimaryEntities.CustomerCloud.PdfGenerationQuery), () =>
            {
                // The login check is its own rule, so Cascade Stop does not halt the ItemId checks
                // below. An anonymous request with a bad ItemId reports both messages.
                RuleFor(model => model.ItemId).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");
                RuleFor(p => p.ItemId).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");
            });
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        public override ValidationResult IsSatisfiedby(PdfGenerationQuery entity)
        {
            return this.Validate(entity);
        }
    }

}
