/*
 * Validates an IDMCustomer: first the current security context must carry a user id and the
 * "admin" role, then required text fields, length limits, the location and the contact lists are
 * checked. All rules are registered in the constructor through FluentValidation's RuleFor, and
 * IsSatisfiedby runs them via base.Validate. The login and admin checks read the injected provider
 * on every validation, so results depend on the caller at that moment.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.IDM;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System.Collections.Generic;
using System.Linq;
using TagValidators.MigratedFromWorkflow;


namespace TagValidators
{
    public class IsAnIDMCustomer : ITagSpecificValidator<IDMCustomer>
    {
        private readonly ISecurityContextProvider siteToken;

        private readonly IValidationRepository validationRepository;

        private readonly string ADMIN;
        public IsAnIDMCustomer(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            ADMIN = "admin";
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;

            // Stop cascade only ends one rule's own chain, so the login and admin rules run
            // independently and a caller without a user id can get both messages.
            RuleFor(p => p).Cascade(CascadeMode.Stop).Must(isLoggedInUser).WithMessage("You need to login first.");
            RuleFor(p => p).Cascade(CascadeMode.Stop).Must(isAdminUser).WithMessage("You are not a authenticate user.");
            RuleFor(p => p.Salutation).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
            // IsValid runs first; with Stop cascade, a failing name gets only ERR_MSG_REQUIRED,
            // never the length message too.
            RuleFor(p => p.FirstName).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsTextLength40).WithMessage("Number of character limit exceeded.");
            RuleFor(p => p.LastName).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsTextLength40).WithMessage("Number of character limit exceeded.");
            RuleFor(p => p.Designation).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsTextLength100).WithMessage("Number of character limit exceeded.");
            RuleFor(p => p.CompanyName).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsTextLength200).WithMessage("Number of character limit exceeded.");
            RuleFor(p => p.Location).Cascade(CascadeMode.Stop).NotNull().WithMessage("ERR_MSG_REQUIRED");
            // The When guard skips Country and Address when Location is null, leaving that case to
            // the NotNull rule instead of reading through a null reference.
            RuleFor(p => p.Location.Country).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").When(p => p.Location != null);
            RuleFor(p => p.Location.Address).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").When(p => p.Location != null);
            RuleFor(p => p.ContactEmails).Cascade(CascadeMode.Stop).Must(IsValidArrayOfEmail).WithMessage("ERR_MSG_REQUIRED_OR_CHAR_LIMIT_EXCEED");
            RuleFor(p => p.ContactMobileNumbers).Cascade(CascadeMode.Stop).Must(IsValidArrayOfMobileNumber).WithMessage("ERR_MSG_REQUIRED_OR_CHAR_LIMIT_EXCEED");
        }

        private bool isAdminUser(IDMCustomer arg)
        {
            return siteToken.GetSecurityContext().Roles.Contains(ADMIN) ? true : false;
        }

        private bool isLoggedInUser(IDMCustomer arg)
        {
            return siteToken.GetSecurityContext().UserId != null ? true : false;
        }

        /// <summary>
        /// Null or empty fails, so at least one address is required; every entry must pass both the
        /// format check and the 40-character limit, and one bad entry fails the whole list with a
        /// single message.
        /// </summary>
        private bool IsValidArrayOfEmail(List<string> emailList)
        {
            if (emailList == null)
            {
                return false;
            }

            string[] emails = emailList.ToArray();
            return emails.Length > 0 && emails.All(ValidatorHelpers.isValidEmail) && emails.All(ValidatorHelpers.IsTextLength40);
        }

        /// <summary>
        /// Null or empty fails as with emails, but entries face no length limit.
        /// </summary>
        private bool IsValidArrayOfMobileNumber(List<string> mobileNumberList)
        {
            if (mobileNumberList == null)
            {
                return false;
            }

            string[] mobileNumbers = mobileNumberList.ToArray();
            return mobileNumbers.Length > 0 && mobileNumbers.All(ValidatorHelpers.IsValid);
        }
        /// <summary>
        /// Returns the full result of all registered rules; callers read its validity and errors.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(IDMCustomer entity)
        {
            return base.Validate(entity);
        }
    }
}
