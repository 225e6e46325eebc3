/*
 * Validates TechnicalFacility entities. The constructor stores the dependencies, then registers
 * FacilityName rules that require a logged-in user and a non-empty name, active only for that
 * exact type. IsSatisfiedby evaluates them.
 */
using FluentValidation;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entities.PrimaryEntities.GalriDor;
using _entity_3e5679b5_468d_4cf3_8930_79ce467f6fe6 = Dalsalix.Ecap.Entities.PrimaryEntities.GalriDor.TechnicalFacility;

namespace TagValidators
{
    public class IsValidFacility : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// The security context is fetched on every call to IsLoginUser, not once when the
        /// validator is built.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;

        public IsValidFacility(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // Take runs once here to add its rules, while the type check is evaluated for each
            // validated entity. Anything other than exactly TechnicalFacility yields no errors.
            When(model => (model).GetType() == typeof(_entity_3e5679b5_468d_4cf3_8930_79ce467f6fe6), Take);
        }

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
            return base.Validate(entity);
        }

        private void Take()
        {
            // StopOnFirstFailure affects only this single-check chain, so it does not stop the
            // name rule below.
            RuleFor(model => ((_entity_3e5679b5_468d_4cf3_8930_79ce467f6fe6)model).FacilityName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => ((_entity_3e5679b5_468d_4cf3_8930_79ce467f6fe6)model).FacilityName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("Technical Facility Name is Required.");
        }
    }
}
