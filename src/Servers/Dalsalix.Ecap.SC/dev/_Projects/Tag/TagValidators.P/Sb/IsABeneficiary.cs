/*
 * Validates Beneficiary entities. The constructor registers one rule that applies only when the
 * runtime type is exactly Beneficiary, and IsSatisfiedby runs that rule through Validate. Entities
 * of other types get no errors from this class.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.SB;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsABeneficiary : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        
        public IsABeneficiary(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // This is an exact type comparison, so entities whose type derives from Beneficiary
            // skip the rule.
            When(model => ((EntityBase)model).GetType() is {} && ((EntityBase)model).GetType() == typeof(Beneficiary), () =>
            {
                RuleFor(model => ((Beneficiary)model)).Cascade(CascadeMode.Stop)
                    .Must(IsEntityExist).WithMessage("Entity not exist");
            });
        }

        private bool IsEntityExist(Beneficiary arg)
        {
            return true;
        }
        
        /// <summary>
        /// The result's IsValid reflects only the rule registered in the constructor.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
