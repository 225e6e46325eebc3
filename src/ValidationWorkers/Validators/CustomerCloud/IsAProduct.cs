/*
 * Validates a ProductCard when its runtime type is exactly ProductCard, using rules registered in
 * the constructor and run by IsSatisfiedby. Only ProductCardId is required, and Name and
 * ProductCardTypeId are checked only when present. A separate rule fails when the security context
 * has no user id.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System.Text.Json;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;

namespace TagValidators
{
    public class IsAProductCard : ITagSpecificValidator<ProductCard>
    {
        private readonly ISecurityContextProvider siteToken;
        public IsAProductCard(ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(ProductCard), () =>
            {
                // ItemId only anchors the login rule, and IsLoginUser never reads its value.
                RuleFor(model => model.ItemId).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");
                RuleFor(p => p.ProductCardId).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");
                RuleFor(p => p.Name).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").When(p => !string.IsNullOrEmpty(p.Name));
                // A null ProductCardTypeId skips the check, so only a supplied value is tested by
                // IsValidPositiveInt.
                RuleFor(p => p.ProductCardTypeId).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValidPositiveInt).WithMessage("ERR_MSG_NEGETIVE_INT").When(p => p.ProductCardTypeId.HasValue);
            });
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        public override ValidationResult IsSatisfiedby(ProductCard entity)
        {
            return this.Validate(entity);
        }
    }

}
