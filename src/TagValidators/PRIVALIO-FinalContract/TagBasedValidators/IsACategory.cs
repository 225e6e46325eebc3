/*
 * Requires a logged-in user when a GenericCategory is validated under this tag. The single rule
 * sits inside a When block that matches only the exact runtime type GenericCategory, so every
 * other entity validates with no errors. IsSatisfiedby is the entry point and runs the registered
 * rule.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.Generic;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class IsACategory: ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;

        public IsACategory(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;

            When(model => model.GetType() == typeof (GenericCategory), () =>
            {
                // CategoryName is only the property the rule is attached to; IsLoginUser never
                // looks at its value.
                RuleFor(model => ((GenericCategory) model).CategoryName).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user");
            });
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // The check passes whenever the security context carries a non-null user id.
            return (siteToken.UserId != null);
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // This returns the FluentValidation result, with at most the one login error.
            return Validate(entity);
        }
    }
}
