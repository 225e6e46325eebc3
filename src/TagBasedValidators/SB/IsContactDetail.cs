/*
 * Registers one rule for entities whose runtime type is exactly ContactDetail and exposes it
 * through IsSatisfiedby. The rule's predicate accepts every ContactDetail, so validating such an
 * entity yields no errors from this class.
 */
using FluentValidation;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SB;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SB
{
    public class IsContactDetail : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public IsContactDetail(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            this.When(model => model.GetType() == typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.SB.ContactDetail), () =>
            {
                // The rule targets the whole entity cast to ContactDetail rather than a single
                // property, so the predicate receives the full object.
                RuleFor(model => (ContactDetail)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsEntityExist)
                    .WithMessage(@"Entity not exist");
            });
        }

        #region DefinitionsOfExtendedSpecifications
        /// <summary>
        /// Returns true for any argument, so this rule never adds the "Entity not exist" message.
        /// </summary>
        private bool IsEntityExist(ContactDetail arg)
        {
            return true;
        }
        #endregion

        /// <summary>
        /// An entity of any other type skips the When block and returns an empty, valid result.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
