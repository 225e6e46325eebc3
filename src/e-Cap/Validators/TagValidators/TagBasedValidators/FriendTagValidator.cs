/*
 * Accepts any entity under the tag-specific validator contract without checking it. The
 * constructor keeps the injected repository, logger and security context, and IsSatisfiedby builds
 * an empty ValidationResult, whose IsValid is true.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.Security;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators
{
    public class FriendTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public FriendTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
        }

        /// <summary>
        /// A new ValidationResult holds no errors, so every entity passed in, including null, is
        /// reported as valid.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var validationResult = new ValidationResult();
            return validationResult;
        }
    }
}
