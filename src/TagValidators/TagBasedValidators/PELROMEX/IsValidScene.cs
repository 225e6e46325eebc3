/*
 * Requires an entity whose runtime type is exactly Scene to have a Name that is not null, empty or
 * whitespace. A failure is reported with the message key "PELROMEX.SCNENE.INVALID". The
 * constructor registers the rule under a type guard, and IsSatisfiedby forwards to Validate.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PELROMEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidScene : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsValidScene(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Only an exact Scene type matches, so derived types and every other entity skip this
            // rule.
            When(model => model.GetType() == typeof(Scene), ApplyTagBasedRuleScene);
        }

        /// <summary>
        /// Null, "" and "  " each return false.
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

        private void ApplyTagBasedRuleScene()
        {
            // The cast is valid because the When guard has already restricted the model to Scene.
            RuleFor(model => ((Scene)model).Name)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsNotEmpty).WithMessage("PELROMEX.SCNENE.INVALID");
        }

        #endregion
    }
}
