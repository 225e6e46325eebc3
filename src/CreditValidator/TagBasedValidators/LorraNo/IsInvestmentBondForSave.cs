/*
 * Requires that an InvestmentBond carry a non-blank ItemId, as a separate check from the field
 * rules in IsAnInvestmentBondTagValidator. The rule only runs when the runtime type is exactly
 * InvestmentBond. IsSatisfiedby runs Validate and returns its result.
 */
using System;
using FluentValidation;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.CreditWorld;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.LorraNo
{
    public class IsInvestmentBondForSave : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;

        public IsInvestmentBondForSave(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;

            When(model => model.GetType() == typeof(InvestmentBond), () =>
            {
                // The failure for this rule is reported under BONDS.VALIDATORS.ITEM_ID.
                RuleFor(model => ((InvestmentBond)model).ItemId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(HasItemId)
                .WithMessage("BONDS.VALIDATORS.ITEM_ID");
            });
        }

        /// <summary>
        /// Null, empty and whitespace-only ids such as "   " all fail; any other character makes
        /// the id pass.
        /// </summary>
        private bool HasItemId(string itemId)
        {
            return (!String.IsNullOrWhiteSpace(itemId));
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
