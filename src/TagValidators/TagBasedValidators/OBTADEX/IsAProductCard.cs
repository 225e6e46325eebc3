/*
 * Validates a ProductCard with FluentValidation rules registered in the constructor, and
 * IsSatisfiedby runs them through Validate. Every rule sits inside a check that the runtime type
 * is exactly ProductCard. The login rule reads the SecurityContext captured at construction rather
 * than anything on the card.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAProductCard : ITagSpecificValidator<ProductCard>
    {
        private readonly SecurityContext siteToken;

        public IsAProductCard(SecurityContext siteToken)
        {
            this.siteToken = siteToken;

            // This is an exact type match, so a subclass instance gets no rules and validates as
            // passing.
            When(model => model.GetType() == typeof(ProductCard), () =>
            {
                // This fails when the context has no UserId, whatever ItemId holds.
                RuleFor(p => p.ItemId).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser).WithMessage("You are not logged in user");

                // StopOnFirstFailure reports only the first failing check, so ERR_MSG_STRING can
                // appear only after IsValid passes.
                RuleFor(p => p.ProductCardId).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");

                When(p => !string.IsNullOrEmpty(p.Name), () =>
                {
                    RuleFor(p => p.Name).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");
                });

                // A null type id is accepted, but a present one must pass IsValidPositiveInt.
                When(p => p.ProductCardTypeId.HasValue, () =>
                {
                    RuleFor(p => p.ProductCardTypeId).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsValidPositiveInt).WithMessage("ERR_MSG_NEGETIVE_INT");
                });
            });
        }

        private bool IsLoginUser(IEntity arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(ProductCard entity)
        {
            return Validate(entity);
        }
    }
}
