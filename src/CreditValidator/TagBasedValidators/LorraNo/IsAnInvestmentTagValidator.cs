/*
 * Checks an Investment entity, requiring its Amount to pass IsPositiveValue. The single rule sits
 * inside a When block, so it only runs when the runtime type is exactly Investment. IsSatisfiedby
 * returns the result of running Validate on the entity.
 */
using FluentValidation;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.CreditWorld;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.LorraNo
{
    public class IsAnInvestmentTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

               public IsAnInvestmentTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Exact type comparison, so types derived from Investment are not checked by this
            // rule.
            When(
                model => model.GetType() == typeof(Investment),
                () =>
                {

                    #region Amount Checking
                    RuleFor(model => ((Investment)model).Amount)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsPositiveValue)
                        .WithMessage("BONDS.VALIDATORS.AMOUNT");
                    #endregion
               });
        }

        /// <summary>
        /// Tests arg &gt; -1, so 0 and every value above -1 pass, while -1 and anything lower fail
        /// with the BONDS.VALIDATORS.AMOUNT message.
        /// </summary>
        private bool IsPositiveValue(double arg)
        {
            return arg > -1;
        }
        
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
