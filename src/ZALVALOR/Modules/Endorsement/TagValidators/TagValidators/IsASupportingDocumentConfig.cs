/*
 * Applies a single login check to SupportingDocumentConfig entities. If the current security
 * context has a null user id, the result carries "You are not LoggedIn user" attributed to
 * DocumentTypeName. IsSatisfiedby delegates to Validate, and entities of other types pass with no
 * errors.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.GraphQL.Entity;
using Dalsalix.Zalvalor.GraphQL.TagValidator;
using Dalsalix.Zalvalor.Entities.Workflow;
using Dalsalix.Zalvalor.Infrastructure;

namespace TagValidators
{
    public class IsASupportingDocumentConfig : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsASupportingDocumentConfig(IValidationRepository validationRepository, 
                                    ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(SupportingDocumentConfig), () =>
            {

                RuleFor(model => ((SupportingDocumentConfig) model).DocumentTypeName)
                    .Cascade(CascadeMode.Stop)
                    .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            });
        }
        
        
        /// <summary>
        /// Both arguments, the entity and its DocumentTypeName, are ignored, so a config with an
        /// empty or null DocumentTypeName still passes when a user id is present.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }


        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

    }
}
