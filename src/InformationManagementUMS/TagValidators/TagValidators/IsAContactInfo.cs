/*
 * Validates a ContactInfo's person reference, address, phone, email and fax fields, with the rules
 * built once in the constructor and run by IsSatisfiedby. PersonId must be present, a string and
 * in GUID form before a repository lookup confirms the person exists. ZipCode and Country are
 * optional and checked only when non-empty, while each other field listed is required. The three
 * type fields are each matched by a DataValidationHelper check.
 */
#pragma warning disable
#pragma warning restore
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using FluentValidation;

using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.AppSuite.DataDefination.Core.Constants;
using Selise.AppSuite.DataDefination.Core.Helpers;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Framework;
using Microsoft.Extensions.Logging;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsAContactInfo : ITagSpecificValidator<ContactInfo>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ILogger<IsAContactInfo> ecapLogger;
        private readonly Selise.Ecap.Infrastructure.ISecurityContextProvider siteToken;
        public IsAContactInfo(IValidationRepository validationRepository, ILogger<IsAContactInfo> ecapLogger, Selise.Ecap.Infrastructure.ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Rules apply only when the runtime type is exactly ContactInfo, so a derived type
            // passes with no errors.
            When(model => model.GetType() == typeof(ContactInfo), () =>
            {
                // With the Stop cascade the chain halts at its first failure. IsPersonExist
                // therefore only runs for values that passed the GUID check, and each PersonId
                // yields at most one error message.
                RuleFor(p => p.PersonId).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING").Must(IsPersonExist).WithMessage("ERR_MSG_INVALID_PERSONID");
                RuleFor(p => p.Street).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                RuleFor(p => p.City).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                // The trailing When covers the whole chain, so a null or empty ZipCode produces no
                // error, while any present value must pass the string and length checks.
                RuleFor(p => p.ZipCode).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO").When(p => !string.IsNullOrEmpty(p.ZipCode));
                RuleFor(p => p.Country).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").When(p => !string.IsNullOrEmpty(p.Country));

                // Phone needs only presence and the phone-number check, with no separate string or
                // length step like the other text fields have.
                RuleFor(p => p.Phone).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidPhoneNumber).WithMessage("ERR_MSG_STRING");
                // PhoneType, EmailType and FaxType each end in a field-specific
                // DataValidationHelper check, whose failure is reported with the same message as a
                // missing value.
                RuleFor(p => p.PhoneType).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(DataValidationHelper.IsValidContactInfoPhoneType).WithMessage("ERR_MSG_REQUIRED");
                RuleFor(p => p.Email).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidEmail).WithMessage("ERR_MSG_EMAIL");
                RuleFor(p => p.EmailType).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(DataValidationHelper.IsValidContactInfoEmailType).WithMessage("ERR_MSG_REQUIRED");
                // Fax runs four checks in order, so the fax-format check is reached only once the
                // value is present, a string and non-empty.
                RuleFor(p => p.Fax).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.isValidFax).WithMessage("ERR_MSG_INVALID_FAX");
                RuleFor(p => p.FaxType).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(DataValidationHelper.IsValidContactInfoFaxType).WithMessage("ERR_MSG_REQUIRED");
            });
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        /// <summary>
        /// Runs the constructor's rules through the inherited Validate and returns the collected
        /// failures.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(ContactInfo entity)
        {
            return Validate(entity);
        }
        /// <summary>
        /// Loads the item by id from the "Person" set and counts the person as existing when the
        /// cast result is non-null.
        /// </summary>
        private bool IsPersonExist(string personId)
        {
            return (Person)validationRepository.GetFullItemById(personId, "Person", typeof(Person)) != null;
        }
    }
}
