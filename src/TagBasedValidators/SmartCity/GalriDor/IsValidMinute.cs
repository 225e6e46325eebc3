/*
 * Checks Minute entities. When the entity's runtime type is exactly Minute, validation fails if
 * the security context has no user id, and fails if MinuteTitle is null or empty. IsSatisfiedby is
 * the entry point and returns the FluentValidation result.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.GalriDor;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.GalriDor
{
    public class IsValidMinute : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsValidMinute(
            IValidationRepository validationRepository,
           ISimpleLogger ecapLogger, SecurityContext siteToken) {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The type must match exactly, so derived types and every other entity bypass both
            // rules.
            When(model => model.GetType() == typeof(Minute), () =>
				{
					RuleFor(model => ((Minute)model).MinuteTitle)
						.Cascade(CascadeMode.StopOnFirstFailure)
						.Must(IsLoginUser).WithMessage("You are not LoggedIn user");
					RuleFor(model => ((Minute)model).MinuteTitle)
						.Cascade(CascadeMode.StopOnFirstFailure)
						.Must(IsNotNullOrEmpty).WithMessage("Minute Title is Required.");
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

        /// <summary>
        /// This returns Validate's result for the entity as given; for a non-Minute entity the When
        /// condition is false, so IsValid is true with no errors.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
