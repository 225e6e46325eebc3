/*
 * Checks that an entity whose runtime type is exactly Location has a Name that is not null, empty
 * or whitespace, and reports "PELROMEX.LOCATION.INVALID" otherwise. The constructor registers the
 * rule under a type condition, and IsSatisfiedby runs FluentValidation's Validate over it.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PELROMEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidLocation : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsValidLocation(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The test compares exact runtime types, so a subclass of Location does not get this
            // rule, and neither does any other entity.
            When(model => model.GetType() == typeof(Location), ApplyTagBasedRulelocation);
        }

        /// <summary>
        /// Returns false for null, "" and "   " alike, so a Name made only of spaces fails.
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

        private void ApplyTagBasedRulelocation()
        {
            // The cast is safe only because the When condition above guarantees the model is a
            // Location.
            RuleFor(model => ((Location)model).Name)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsNotEmpty).WithMessage("PELROMEX.LOCATION.INVALID");
        }

        #endregion
    }
}
