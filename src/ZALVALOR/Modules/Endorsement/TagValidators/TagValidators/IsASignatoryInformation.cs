/*
 * Rejects a SignatoryInformation entity when the current security context has no user id, and
 * leaves every other entity type unchecked. The constructor registers one rule under a type
 * condition, and IsSatisfiedby runs FluentValidation's Validate over it. The result therefore
 * holds either the "not LoggedIn" message or no errors.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.GraphQL.Entity;
using Dalsalix.Zalvalor.GraphQL.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;

namespace TagValidators
{
    public class IsASignatoryInformation : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsASignatoryInformation(IValidationRepository validationRepository, 
                                    ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // This is an exact type comparison, so a subclass of SignatoryInformation does not
            // match and gets no rule.
            When(model => model.GetType() == typeof(SignatoryInformation), () =>
            {

                RuleFor(model => ((SignatoryInformation) model).FirstName)
                    .Cascade(CascadeMode.Stop)
                    .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            });
        }
        
        
        /// <summary>
        /// Only the security context at validation time decides the result; neither the entity nor
        /// the FirstName value passed in is read.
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
