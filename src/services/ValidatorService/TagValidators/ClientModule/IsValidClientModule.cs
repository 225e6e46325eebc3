/*
 * Validates a ClientModule with two independent FluentValidation rules on ClientId. One rule
 * requires a signed-in user from the security context, and the other requires ClientId to be
 * non-null and non-empty. IsSatisfiedby is the entry point and runs both rules through the
 * inherited Validate.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.Entities.PrimaryEntities.CloudProvider;
using FluentValidation;
using Dalsalix.Ecap.GraphQL.TagValidator;
using TagValidators;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.Entities.PrimaryEntities.StorageService;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity;

namespace TagValidators
{
    public class IsValidClientModule: ITagSpecificValidator<ClientModule>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public IsValidClientModule(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this._validationRepository = validationRepository;
            this._siteToken = siteToken;
            
            // IsLoginUser ignores both the entity and the ClientId value, so this rule depends
            // only on the current security context.
            RuleFor(model => model.ClientId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidClientModule)");
            // Each RuleFor is evaluated separately, so this check still runs when the login rule
            // fails. StopOnFirstFailure only skips NotEmpty once NotNull has failed.
            RuleFor(model => model.ClientId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ClientId require (IsValidClientModule)");
        }
        

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            var securityContext = _siteToken.GetSecurityContext();
            return securityContext.UserId != null;
        }
        
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(ClientModule entity)
        {
            return base.Validate(entity);
        }
    }
}
