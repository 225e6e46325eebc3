/*
 * Validates a RegisterVoucher's two identifiers and its mobile number using FluentValidation rules
 * built in the constructor. IsSatisfiedby runs the rules and returns each failure as a message
 * key.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.PRDX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsRegisterVoucher : ITagSpecificValidator<RegisterVoucher>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _securityContext;

        public IsRegisterVoucher(IValidationRepository validationRepository, ISecurityContextProvider securityContext)
        {
            _validationRepository = validationRepository;
            _securityContext = securityContext;
            // The rules fire only when the runtime type is exactly RegisterVoucher; an instance of
            // a derived type passes with no checks.
            When(model => model.GetType() == typeof(RegisterVoucher), () =>
            {
                RuleFor(entity => entity.VoucherId).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");
                RuleFor(entity => entity.VendorId).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");
                // With CascadeMode.Stop, a blank MobileNumber reports ERR_MSG_REQUIRED alone, and
                // the phone format check runs only when a value is present.
                RuleFor(entity => entity.MobileNumber).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidPhoneNumber).WithMessage("ERR_MSG_PHONE_NUM");
            });
        }

        /// <summary>
        /// Returns true only when the security context has a UserId; both arguments are ignored.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _securityContext.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Collects the failures from all three properties into one ValidationResult.
        /// </summary>
        public override ValidationResult IsSatisfiedby(RegisterVoucher entity)
        {
            return Validate(entity);
        }
    }
}
