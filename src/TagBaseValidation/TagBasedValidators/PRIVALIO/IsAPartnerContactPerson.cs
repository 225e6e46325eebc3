/*
 * Validates a Person created or updated as a partner contact. One rule needs a logged-in user. The
 * other finds the stored Person by ItemId to decide between create and update. A create needs one
 * of four roles and checks every field; optional fields pass when null, but company name, company
 * id, subsidiary, first name and display name have no null bypass. An update is open only to the
 * creator or an admin. Each field passes if it equals the stored value or passes the create check.
 * Several checks query the repository for organizations, countries or a tagged link between
 * organizations.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.PRIVALIO;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System.Collections.Generic;
using System;
using TagValidators.MigratedFromWorkflow;
using System.Linq;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class IsAPartnerContactPerson : ITagSpecificValidator<Person>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;
        public IsAPartnerContactPerson(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            // The predicate ignores the entity and the ItemId and only tests for a UserId in the
            // security context.
            RuleFor(model => model.ItemId).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsAContactPerson)");

            RuleFor(model => model).Cascade(CascadeMode.Stop).Must(IsValidAddOrUpdateContactModel).WithMessage("It's either not a valid add or update contact model or you don't have enough permission (IsAPartnerContactPerson)");
        }

        public bool IsValidAddOrUpdateContactModel(Person person)
        {
            var existingContact = _validationRepository
            .GetItems<Person>(x => x.ItemId == person.ItemId).FirstOrDefault();

            // A stored Person with a null ItemId is treated as absent, so the create path runs.
            if (existingContact == null || existingContact.ItemId == null)
            {
                List<string> AllowedRole = new()
                {
                    "admin",
                    "internal sales manager",
                    "internal sales",
                    "internal ops",
                };

                // The role check comes first, so a caller without a listed role returns false
                // before any field lookup hits the repository.
                if (!IsAllowdToCreate(AllowedRole))
                {
                    return false;
                }

                // CompanyName must equal the Name of some stored PRIVALIOOrganization, and there
                // is no null bypass here.
                var validPartnerFlag = IsAValidPartnerName(person.CompanyName);
                var validCompanyIdFlag = IsAValidCompanyId(person);
                var validSubsidiaryFlag = IsAValidSubsidiaryName(person);
                var validFirstNameFlag = ValidatorHelpers.IsString(person.FirstName) && ValidatorHelpers.IsLengthMaxTwoFifty(person.FirstName);
                // Null LastName, Email, Salutation and similar optional fields are accepted on
                // create; a non-null value must pass its check.
                var validLastNameFlag = (person.LastName != null) ? ValidatorHelpers.IsString(person.LastName) && ValidatorHelpers.IsLengthMaxTwoFifty(person.LastName) : true;
                var validEmailFlag = (person.Email != null) ? ValidatorHelpers.isValidEmail(person.Email) : true;
                var validDisplayNameFlag = IsAValidDisplayName(person);
                var validSalutationFlag = (person.Salutation != null) ? IsAValidSalutation(person.Salutation) : true;
                var validSexFlag = (person.Sex != null) ? IsAValidGender(person.Sex) : true;
                var validDateOfBirthFlag = (person.DateOfBirth != null) ? IsValidDateOfBirth(person.DateOfBirth) : true;
                var validCountryFlag = (person.Country != null) ? IsAValidCountry(person.Country) : true;
                var validPhoneNumberFlag = (person.PhoneNumber != null) ? IsAValidPhoneNumber(person.PhoneNumber) : true;
                var validDialCodeFlag = (person.MobileCountryCode != null) ? IsAValidDialCode(person.MobileCountryCode) : true;
                var validDepartmentFlag = (person.Department != null) ? ValidatorHelpers.IsString(person.Department) && ValidatorHelpers.IsLengthMaxTwoFifty(person.Department) : true;

                // Every flag is computed before this line, so all repository lookups run even when
                // an earlier flag is already false.
                return validPartnerFlag && validCompanyIdFlag && validSubsidiaryFlag && validFirstNameFlag && validLastNameFlag && validEmailFlag && validDisplayNameFlag && validSalutationFlag && validSexFlag && validDateOfBirthFlag && validCountryFlag && validPhoneNumberFlag && validDialCodeFlag && validDepartmentFlag;
            }
            // Only the creator or a holder of "admin" may update; the three other roles allowed to
            // create do not grant update to a non-creator.
            if (!IsAllowdToUpdate(existingContact.CreatedBy))
            {
                return false;
            }
            // Each update flag first compares with the stored value; || short-circuits, so an
            // unchanged field skips its repository query.
            var validPartnerNameFlag = (person.CompanyName == existingContact.CompanyName) || IsAValidPartnerName(person.CompanyName);
            // Both ids are compared as strings through ToString, matching how IsAValidCompanyId
            // builds its query.
            var validCompanyIdFalg = (person.EpwCompanyId.ToString() == existingContact.EpwCompanyId.ToString()) || IsAValidCompanyId(person);
            // The shortcut compares Organization, while IsAValidSubsidiaryName uses EpwCompanyId
            // and OrganizationId.
            var validSubsidiaryNameFlag = (person.Organization == existingContact.Organization) || IsAValidSubsidiaryName(person);
            var validateFirstNameFlag = (person.FirstName == existingContact.FirstName) || (ValidatorHelpers.IsString(person.FirstName) && ValidatorHelpers.IsLengthMaxTwoFifty(person.FirstName));
            var validateLastNameFlag = (person.LastName == existingContact.LastName) || (ValidatorHelpers.IsString(person.LastName) && ValidatorHelpers.IsLengthMaxTwoFifty(person.LastName));
            var validateEmailFlag = (person.Email == existingContact.Email) || ValidatorHelpers.isValidEmail(person.Email);
            // The display name has no unchanged shortcut because it must still match the first and
            // last names as sent.
            var validateDisplayNameFlag = IsAValidDisplayName(person);
            var validateSalutationFlag = (person.Salutation == existingContact.Salutation) || IsAValidSalutation(person.Salutation);
            var validateGenderFlag = (person.Sex == existingContact.Sex) || IsAValidGender(person.Sex);
            var validateDateOfBirthFlag = (person.DateOfBirth == existingContact.DateOfBirth) || IsValidDateOfBirth(person.DateOfBirth);
            var validateCountryFlag = (person.Country == existingContact.Country) || IsAValidCountry(person.Country);
            var validatePhoneNumberFlag = (person.PhoneNumber == existingContact.PhoneNumber) || IsAValidPhoneNumber(person.PhoneNumber);
            var validateMobileCountryFlag = (person.MobileCountryCode == existingContact.MobileCountryCode) || IsAValidDialCode(person.MobileCountryCode);
            var validateDepartmentFlag = (person.Department == existingContact.Department) || (ValidatorHelpers.IsString(person.Department) && ValidatorHelpers.IsLengthMaxTwoFifty(person.Department));
            return validPartnerNameFlag && validCompanyIdFalg && validateFirstNameFlag && validSubsidiaryNameFlag && validateLastNameFlag && validateEmailFlag && validateDisplayNameFlag && validateSalutationFlag && validateGenderFlag && validateDateOfBirthFlag && validateCountryFlag && validatePhoneNumberFlag && validateMobileCountryFlag && validateDepartmentFlag;

        }
        private bool IsAValidDisplayName(Person person)
        {
            // For FirstName "Ana" and LastName "Ruiz", DisplayName must be "Ana Ruiz". With a null
            // LastName it must equal FirstName. An empty LastName gives "Ana " with a trailing
            // space.
            return person.LastName != null ? (person.FirstName + " " + person.LastName == person.DisplayName) : person.FirstName == person.DisplayName;
        }
        public bool IsAllowdToCreate(List<string> AllowedRoles)
        {
            List<string> UserRoles = _siteToken.GetSecurityContext().Roles.ToList();
            int matchingRoles = UserRoles.Intersect(AllowedRoles).Count();

            return matchingRoles > 0;

        }
        public bool IsAllowdToUpdate(string CreatorId)
        {
            var UserId = _siteToken.GetSecurityContext().UserId;
            List<string> UserRoles = _siteToken.GetSecurityContext().Roles.ToList();
            // Either the caller's UserId equals the creator id, or the caller's roles contain
            // "admin" exactly, case included.
            if (UserId?.Equals(CreatorId) == true || UserRoles.Contains("admin"))
            {
                return true;
            }
            return false;
        }
        public bool IsAValidPartnerName(string CompanyName)
        {
            var PRIVALIOOrganization = _validationRepository.GetItems<PRIVALIOOrganization>(x => x.Name == CompanyName).FirstOrDefault();
            return PRIVALIOOrganization != null;
        }
        public bool IsAValidCompanyId(Person person)
        {
            // The company id is turned into a string and matched against organization ItemIds.
            var PRIVALIOOrganization = _validationRepository.GetItems<PRIVALIOOrganization>(x => x.ItemId == person.EpwCompanyId.ToString()).FirstOrDefault();
            return PRIVALIOOrganization != null;
        }
        public bool IsAValidSubsidiaryName(Person person)
        {
            // When the company id equals OrganizationId, the contact sits directly under the
            // company and no lookup is made.
            if (person.EpwCompanyId.ToString() == person.OrganizationId)
            {
                return true;
            }
            var relationshipTag = new[] { "Partner-Of-ParentPartner" };
            // Otherwise the repository must hold a connection tagged "Partner-Of-ParentPartner"
            // between the two organizations. EpwCompanyId is passed as the first endpoint and
            // OrganizationId as the second.
            return _validationRepository.IsConnectionWithTagsExists("PRIVALIOOrganization", person.EpwCompanyId.ToString(), "PRIVALIOOrganization", person.OrganizationId, relationshipTag);

        }
        public bool IsAValidCountry(string Country)
        {
            // The value must exactly equal the Code of a stored CountryInfo.
            var country = _validationRepository.GetItems<Selise.Ecap.Entities.PrimaryEntities.PlatformDataService.CountryInfo>(x => x.Code == Country).FirstOrDefault();
            return country != null;
        }
        public bool IsAValidDialCode(string DialCode)
        {
            // The value is matched exactly against CountryInfo.DialingCode, so a formatting
            // difference, such as a missing prefix symbol, fails.
            var country = _validationRepository.GetItems<Selise.Ecap.Entities.PrimaryEntities.PlatformDataService.CountryInfo>(x => x.DialingCode == DialCode).FirstOrDefault();
            return country != null;
        }
        public bool IsAValidPhoneNumber(string PhoneNumber)
        {
            // Only length is checked: null or up to 20 characters passes, so 20 characters pass
            // and 21 fail. Characters and format are not checked.
            if (PhoneNumber == null || PhoneNumber.Length <= 20)
            {
                return true;
            }
            return false;
        }
        public bool IsAValidSalutation(string value)
        {
            string[] validSalutation = { "Mr", "Ms" };
            // Membership is exact and case-sensitive: "Mr" passes, "mr" and "Mr." fail, and null
            // fails because Array.IndexOf returns -1.
            return Array.IndexOf(validSalutation, value) >= 0;
        }
        public bool IsAValidGender(string value)
        {
            string[] validGender = { "Male", "Female", "Others" };
            // Only "Male", "Female" and "Others" pass, in that exact case; null returns -1 and
            // fails.
            return Array.IndexOf(validGender, value) >= 0;
        }
        public bool IsValidDateOfBirth(DateTime value)
        {
            // A date of today or later fails, so yesterday passes and today does not.
            if (value >= DateTime.Today || value < DateTime.MinValue)
                return false;

            return true;
        }
        public bool IsEmailExists(string email)
        {
            // Returns true when any stored Person already has this email.
            var validEmail = _validationRepository.GetItems<Person>(x => x.Email == email).FirstOrDefault();
            return validEmail != null ? true : false;
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Person entity)
        {
            // Validate runs both constructor rules against the entity and returns the collected
            // failures.
            return Validate(entity);
        }
    }
}
