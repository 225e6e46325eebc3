/*
 * Checks EventCategory entities. If the entity's runtime type is exactly EventCategory, it adds an
 * error when the security context has no user id and an error when CategoryName is null or empty.
 * IsSatisfiedby runs these rules and returns the FluentValidation result.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.GalriDor;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.GalriDor
{
    public class IsValidEventCategory : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsValidEventCategory(
            IValidationRepository validationRepository,
           ISimpleLogger ecapLogger, SecurityContext siteToken) {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // This compares with GetType() equality rather than is, so types derived from
            // EventCategory skip both rules and validate as passing.
            When(model => model.GetType() == typeof(EventCategory), () =>
				{
					RuleFor(model => ((EventCategory)model).CategoryName)
						.Cascade(CascadeMode.StopOnFirstFailure)
						.Must(IsLoginUser).WithMessage("You are not LoggedIn user");
					// This runs even when the login rule failed, because the cascade mode only
					// stops checks within one rule; a name of "" with no login gives two errors.
					RuleFor(model => ((EventCategory)model).CategoryName)
						.Cascade(CascadeMode.StopOnFirstFailure)
						.Must(IsNotNullOrEmpty).WithMessage("Event Category Name is Required.");
				}
            );
        }
        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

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
