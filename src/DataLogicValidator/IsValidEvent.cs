/*
 * Checks Event entities: the constructor registers two FirstCategoryName rules that apply only
 * when the entity's runtime type is exactly Event, and IsSatisfiedby runs them through the base
 * Validate. One rule needs a user id in the current security context, the other a non-empty name.
 */
using FluentValidation;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entities.PrimaryEntities.GalriDor;
using _entity_b6a1b997_8adf_4d48_9d33_7ea43c94410d = Dalsalix.Ecap.Entities.PrimaryEntities.GalriDor.Event;

namespace TagValidators
{
    public class IsValidEvent : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsValidEvent(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // An exact type comparison means subclasses and other entities skip both rules and
            // come back valid. It also keeps the casts in Take from being reached with another
            // type.
            When(model => (model).GetType() == typeof(_entity_b6a1b997_8adf_4d48_9d33_7ea43c94410d), Take);
        }

        bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        /// <summary>
        /// Both arguments are ignored, so only the security context decides the outcome.
        /// </summary>
        bool IsLoginUser(Dalsalix.Ecap.GraphQL.Entity.EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Ecap.GraphQL.Entity.EntityBase entity)
        {
            return base.Validate(entity);
        }

        private void Take()
        {
            RuleFor(model => ((_entity_b6a1b997_8adf_4d48_9d33_7ea43c94410d)model).FirstCategoryName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => ((_entity_b6a1b997_8adf_4d48_9d33_7ea43c94410d)model).FirstCategoryName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("First Category Name is Required.");
        }
    }
}
