/*
 * Validates a product entity: the constructor registers FluentValidation rules that apply only
 * when the object's runtime type is exactly SOLTEDEXProduct, and IsSatisfiedby runs them and
 * returns the collected failures. The rules require a logged-in user, taken from the injected
 * security context. They also check presence, string type and length bounds for the name fields,
 * and check Description only when one is supplied.
 */
using FluentValidation;
using Selise.AppSuite.DataDefination.Core;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    /// <summary>
    /// Its have default validator
    /// Below Other Validation are custom validation
    /// It Applicable On SOLTEDEXProduct(Product)
    /// </summary>
    public class IsAExternalProduct : ITagSpecificValidator<SOLTEDEXProduct>
    {
        private readonly SecurityContext siteToken;
        
        public IsAExternalProduct(SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            // The check uses exact type equality, so an instance of a subclass of SOLTEDEXProduct
            // skips every rule and validates as passing.
            When(model => model.GetType() == typeof(SOLTEDEXProduct), MyClassValidatiors);    
        }
              
        #region Fuculty Validaor

        private void MyClassValidatiors()
        {          
            // Attached to ProductName only so the failure has a property to report; IsLoginUser
            // ignores both of its arguments.
            RuleFor(model => model.ProductName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // StopOnFirstFailure makes each chain report only its first failing check, so a
            // missing name gives ERR_MSG_REQUIRED alone; chains on other properties still run.
            RuleFor(p => p.ProductName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
            RuleFor(p => p.PartnerName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE");
            RuleFor(p => p.MarketName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
            RuleFor(p => p.CategoryName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
            // The trailing When covers the whole chain, so a null or empty Description passes and
            // only a non-empty value reaches the string and minimum-length checks.
            RuleFor(p => p.Description).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinFive).WithMessage("ERR_MSG_MIN_LENGTH_FIVE").When(p => !string.IsNullOrEmpty(p.Description));
        }
        #endregion
        
        #region Other Validation
        /// <summary>
        /// Checks that the current user is logged in.
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        /// <returns></returns>
        private bool IsLoginUser(IEntity arg1, string arg2)
        {
            // Passes whenever the context holds any non-null UserId, whatever the product being
            // validated.
            if (siteToken.UserId != null)
            {
                return true;
            }

            return false;
        }
        #endregion
        
        #region override methods
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SOLTEDEXProduct entity)
        {
            return Validate(entity);
        }        
        #endregion
    }
}
