/*
 * Validates an Observation before it is accepted: the current user must be signed in and AuditId
 * must be present. IsSatisfiedby runs both rules through Validate and returns the result.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.Ecommerce;
using Dalsalix.Ecap.Entities.PrimaryEntities.Product;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entities.PrimaryEntities.General;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.Entities.PrimaryEntities.Acl;
using Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity;

namespace TagValidators
{
    public class IsValidObservation : ITagSpecificValidator<Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity.Observation>
    {
        private readonly Dalsalix.Ecap.GraphQL.TagValidator.IValidationRepository _validationRepository;
        private readonly Dalsalix.Ecap.Infrastructure.ISecurityContextProvider _siteToken;
        public IsValidObservation(Dalsalix.Ecap.GraphQL.TagValidator.IValidationRepository validationRepository,
                                           Dalsalix.Ecap.Infrastructure.ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;
            // IsLoginUser ignores AuditId and the model; only the security context's UserId
            // decides, though a failure is listed under AuditId.
            RuleFor(model => model.AuditId)
                .Cascade(CascadeMode.Stop)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user (IsValidObservation)");
            // WithMessage applies only to NotEmpty; with Stop, a null AuditId fails NotNull first
            // and reports its default message, while "" or whitespace passes NotNull and fails
            // NotEmpty with the custom text.
            RuleFor(model => model.AuditId)
                .Cascade(CascadeMode.Stop)
                .NotNull().NotEmpty()
                .WithMessage("AuditId require (IsValidObservation)");
        }


        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity.Observation entity)
        {
            return Validate(entity);
        }
    }
}
