/*
 * Sets up a validator for Athlete entities whose rules are registered in the constructor under an
 * exact-type check. IsSatisfiedby runs FluentValidation's Validate over the entity and returns the
 * result.
 */
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PELROMEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;


namespace TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidAthlete : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsValidAthlete(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Athlete), () =>
            {
            });
        }

        private bool IsNotEmpty(string arg)
        {
            return !string.IsNullOrWhiteSpace(arg);
        }

        /// <summary>
        /// Returns the whole ValidationResult, not a bool, so callers read both IsValid and the
        /// collected error messages from one object.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var isValidated = this.Validate(entity);
            return isValidated;
        }
    }
}
