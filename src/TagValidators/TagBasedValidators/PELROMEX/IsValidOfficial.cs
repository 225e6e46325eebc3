/*
 * Checks that an entity whose runtime type is exactly Official carries an OfficialId that is not
 * null, empty or whitespace. If it does not, the check reports "PELROMEX.OFFICIAL.INVALID". The
 * constructor attaches the rule behind a type condition, and IsSatisfiedby simply calls Validate.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PELROMEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidOfficial : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsValidOfficial(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The match is on exact runtime type, so subclasses of Official and all other entities
            // skip the rule.
            When(model => model.GetType() == typeof(Official), ApplyTagBasedRuleOfficial);
        }

        /// <summary>
        /// Null, "" and strings of only whitespace all return false.
        /// </summary>
        private bool IsNotEmpty(string arg)
        {
            return !string.IsNullOrWhiteSpace(arg);
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

        #region ApplyRules

        private void ApplyTagBasedRuleOfficial()
        {
            // The cast relies on the When condition having already confirmed the model is an
            // Official.
            RuleFor(model => ((Official)model).OfficialId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsNotEmpty).WithMessage("PELROMEX.OFFICIAL.INVALID");
        }

        #endregion
    }
}
