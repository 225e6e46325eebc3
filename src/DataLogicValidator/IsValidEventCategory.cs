/*
 * Checks EventCategory entities on CategoryName. Rules registered in the constructor apply only to
 * that exact runtime type and reject a missing user id and an empty CategoryName, and
 * IsSatisfiedby returns the outcome.
 */
using FluentValidation;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entities.PrimaryEntities.GalriDor;
using _entity_3be85954_d017_4b67_9556_6138c5f1919b = Dalsalix.Ecap.Entities.PrimaryEntities.GalriDor.EventCategory;

namespace TagValidators
{
    public class IsValidEventCategory : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsValidEventCategory(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            When(model => (model).GetType() == typeof(_entity_3be85954_d017_4b67_9556_6138c5f1919b), Take);
        }

        /// <summary>
        /// Fails only for null and "", so a name made of spaces such as "  " passes.
        /// </summary>
        bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        bool IsLoginUser(Dalsalix.Ecap.GraphQL.Entity.EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Ecap.GraphQL.Entity.EntityBase entity)
        {
            // The result's IsValid is false when either rule fails. Each failure carries its
            // message and, for both rules, the CategoryName property.
            return base.Validate(entity);
        }

        private void Take()
        {
            RuleFor(model => ((_entity_3be85954_d017_4b67_9556_6138c5f1919b)model).CategoryName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // This is a separate chain, so it still runs after the login check fails and one call
            // can report both messages.
            RuleFor(model => ((_entity_3be85954_d017_4b67_9556_6138c5f1919b)model).CategoryName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("Event Category Name is Required.");
        }
    }
}
