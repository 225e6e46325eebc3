/*
 * Checks that a Verdict entity has a non-blank VerdictType and reports the code
 * PELROMEX.VERDICT.INVALID if it doesn't. The constructor registers the rule under a type
 * condition, and IsSatisfiedby runs the whole validator against any entity passed in.
 */
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Framework.Content.FrameworkManagement.Contracts;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.SimpleLogger.Contracts;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PELROMEX;
using Dalsalix.Ecap.TagValidator;
using FluentValidation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidVerdict : ITagSpecificValidator
    {

        readonly IValidationRepository validationRepository;
        readonly ISimpleLogger ecapLogger;
        readonly SecurityContext siteToken;

        public IsValidVerdict(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The rule applies only when the runtime type is exactly Verdict. Any other entity, a
            // subclass included, gets no rules and so validates with no failures.
            When(d => d.GetType() == typeof(Verdict), AddRules);
        }

        /// <summary>
        /// Null, empty and whitespace-only values such as "  " fail.
        /// </summary>
        bool IsNotEmpty(string arg)
        {
            return !string.IsNullOrWhiteSpace(arg);
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {

            return Validate(entity);
        }

        void AddRules()
        {

            // The cast cannot fail here because the When condition in the constructor has already
            // matched the exact type.
            RuleFor(model => ((Verdict)model).VerdictType).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotEmpty).WithMessage("PELROMEX.VERDICT.INVALID");


        }
    }
}
