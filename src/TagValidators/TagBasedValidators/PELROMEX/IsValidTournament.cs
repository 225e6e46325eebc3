/*
 * Requires an entity whose runtime type is exactly Tournament to have a Name that is not null,
 * empty or whitespace. A failure is reported as "PELROMEX.TOURNAMENT.INVALID". The constructor
 * registers the rule under a type condition, and IsSatisfiedby returns the result of Validate.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PELROMEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidTournament : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsValidTournament(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Only an exact Tournament matches, so derived types and other entities skip this
            // rule.
            When(model => model.GetType() == typeof(Tournament), ApplyTagBasedRuleTournament);
        }

        /// <summary>
        /// Null, "" and whitespace-only strings all return false.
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

        private void ApplyTagBasedRuleTournament()
        {
            // The cast is safe only because the When condition has already limited the model to
            // Tournament.
            RuleFor(model => ((Tournament)model).Name)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsNotEmpty).WithMessage("PELROMEX.TOURNAMENT.INVALID");
        }

        #endregion
    }
}
