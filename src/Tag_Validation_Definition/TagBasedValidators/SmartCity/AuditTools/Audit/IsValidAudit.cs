/*
 * Requires an Audit entity to carry a name and to come from a logged-in caller. Both rules sit
 * inside a When block that matches only when the runtime type is exactly Audit, so a derived type
 * or any other entity gets no rules and validates as valid.
 */
using FluentValidation;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.Audit
{
    public class IsValidAudit:ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsValidAudit(IValidationRepository validationRepository,ISimpleLogger ecapLogger,SecurityContext siteToken)
        {

            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Audit is written out in full because, inside this namespace, the bare name Audit
            // resolves to the namespace itself.
            When(model => model.GetType() == typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.Audit), () =>
            {

                RuleFor(model => ((Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.Audit)model).AuditName)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                // WithMessage applies only to NotEmpty. With StopOnFirstFailure, a null name stops
                // at NotNull and reports that validator's default message, while an empty string
                // reaches NotEmpty and reports "Audit name require".
                RuleFor(model => ((Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.Audit)model).AuditName)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .NotNull().NotEmpty().WithMessage("Audit name require");

            });
        
        }


        /// <summary>
        /// The AuditName value arrives as arg2 and is ignored; only UserId decides the result.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
