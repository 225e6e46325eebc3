/*
 * Checks a Person being added or updated as a contact. It pairs a login check with one broad rule
 * that picks create or update by looking up a stored Person with the same ItemId. On create, the
 * caller needs one of four roles and each supplied field is checked; several optional fields pass
 * when null. On update, only the creator or an admin passes, and a field is checked again only
 * when it differs from the stored record, so unchanged values are accepted as stored. Company,
 * subsidiary, country and dial code checks query the repository, while salutation, gender, phone,
 * display name and date checks run locally.
 */
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json.Linq;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.SLPC;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class IsAContactPerson : ITagSpecificValidator<Person>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;
        public IsAContactPerson(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            RuleFor(model => model.ItemId)
              .Cascade(CascadeMode.Stop)
              .Must(IsLoginUser)
              .WithMessage("You are not LoggedIn user (IsAContactPerson)");
            // Casting to Person lets one Must predicate see the whole entity. Because that
            // predicate returns a single boolean, its message has to cover both permission and
            // field failures.
            RuleFor(model => (Person)model)
              .Cascade(CascadeMode.Stop)
              .Must(IsValidAddOrUpdateContactModel)
              .WithMessage("It's either not a valid add or update contact model or you don't have enough permission (IsAContactPerson)");
        }

        public bool IsValidAddOrUpdateContactModel(Person person)
        {
            // The lookup picks the branch: no match, or a match without an ItemId, counts as a new
            // contact.
            var existingUser = _validationRepository.GetItems<Person>(x => x.ItemId == person.ItemId).FirstOrDefault();
            if (existingUser == null || existingUser.ItemId == null)
            {
                // In IsAllowdToCreate these names are compared with the caller's roles by exact,
                // case-sensitive string match, so "Admin" would not qualify.
                List<string> authorizedToCreate = new List<string>() { "admin", "internal sales manager", "internal sales","internal ops" };

                if (!IsAllowdToCreate(authorizedToCreate))
                {
                    return false;
                }

                // Every check is computed before the final conjunction, so each repository lookup
                // runs even after an earlier check has failed.
                var CheckPartnerName = IsAValidPartnerName(person.CompanyName);
                var validCompanyId = IsAValidCompanyId(person);
                var validSubsidiaryName = IsAValidSubsidiaryName(person);
                // FirstName is required on create, while LastName, Email and most later fields
                // pass when null.
                var validFirstName = ValidatorHelpers.IsString(person.FirstName) && ValidatorHelpers.IsLengthMaxTwoFifty(person.FirstName);
                var validLastName = (person.LastName == null) ? true : (ValidatorHelpers.IsString(person.LastName) && ValidatorHelpers.IsLengthMaxTwoFifty(person.LastName));
                var validEmail = (person.Email == null) ? true : (ValidatorHelpers.isValidEmail(person.Email));
                var validDisplayName = IsAValidDisplayName(person);
                var validSalutation = (person.Salutation == null ? true : IsAValidSalutation(person.Salutation));
                var validGender = (person.Sex == null ? true : IsAValidGender(person.Sex));
                // DateOfBirth is a non-nullable DateTime, so it is always checked. A default value
                // passes because only dates after today are rejected.
                var validDOB = IsValidDateOfBirth(person.DateOfBirth);
                var validCountry = (person.Country==null ? true : IsAValidCountry(person.Country));
                var validPhone = (person.PhoneNumber == null ? true : IsAValidPhoneNumber(person.PhoneNumber));
                var validDialCode = (person.MobileCountryCode == null ? true : IsAValidDialCode(person.MobileCountryCode));
                var validDepartment = (person.Department == null ? true : ValidatorHelpers.IsString(person.Department) && ValidatorHelpers.IsLengthMaxTwoFifty(person.Department));
                return CheckPartnerName && validCompanyId && validSubsidiaryName && validFirstName && validLastName && validEmail && validDisplayName && validSalutation && validGender && validDOB && validCountry && validPhone && validDialCode && validDepartment ? true : false;
            }
            else
            {
                // Only the stored creator or an admin may update; the other create roles do not
                // qualify here.
                if (!IsAllowdToUpdate(existingUser.CreatedBy))
                {
                    return false;
                }

                // A null new value passes when the stored value is also null. A value changed to
                // null goes to its validator: a null Salutation or Sex is not in the allowed list,
                // and a null PhoneNumber fails the emptiness check.
                var validPartner = (person.CompanyName == existingUser.CompanyName ? true : IsAValidPartnerName(person.CompanyName));
                // Company ids are compared through their ToString forms, the same form the
                // repository lookups use.
                var validCompanyId = (person.EpwCompanyId.ToString() == existingUser.EpwCompanyId.ToString()  ? true : IsAValidCompanyId(person));
                var validSubsidiaryName = (person.Organization == existingUser.Organization  ? true : IsAValidSubsidiaryName(person));
                var validFirstName = (person.FirstName == existingUser.FirstName) ? true : ValidatorHelpers.IsString(person.FirstName) && ValidatorHelpers.IsLengthMaxTwoFifty(person.FirstName);
                var validLastName = (person.LastName == existingUser.LastName) ? true : (ValidatorHelpers.IsString(person.LastName) && ValidatorHelpers.IsLengthMaxTwoFifty(person.LastName));
                var validEmail = (person.Email == existingUser.Email) ? true : (ValidatorHelpers.isValidEmail(person.Email));
                // DisplayName is checked on every update, even when none of the name fields
                // changed.
                var validDisplayName = IsAValidDisplayName(person);
                var validSalutation = (person.Salutation == existingUser.Salutation ? true : IsAValidSalutation(person.Salutation));
                var validGender = (person.Sex == existingUser.Sex ? true : IsAValidGender(person.Sex));
                var validDOB = (person.DateOfBirth == existingUser.DateOfBirth  ? true : IsValidDateOfBirth(person.DateOfBirth));
                var validCountry = (person.Country == existingUser.Country  ? true : IsAValidCountry(person.Country));
                var validPhone = (person.PhoneNumber == existingUser.PhoneNumber ? true : IsAValidPhoneNumber(person.PhoneNumber));
                var validDialCode = (person.MobileCountryCode == existingUser.MobileCountryCode ? true : IsAValidDialCode(person.MobileCountryCode));
                var validDepartment = (person.Department == existingUser.Department ? true : ValidatorHelpers.IsString(person.Department) && ValidatorHelpers.IsLengthMaxTwoFifty(person.Department));
                return validPartner && validCompanyId && validFirstName && validSubsidiaryName && validLastName && validEmail && validDisplayName && validSalutation && validGender && validDOB && validCountry && validPhone && validDialCode && validDepartment ? true : false;

            }
        }

        /// <summary>
        /// DisplayName must equal FirstName and LastName joined by one space, e.g. "A" and "B"
        /// require "A B". With no LastName it must equal FirstName alone. The comparison is exact
        /// and case-sensitive.
        /// </summary>
        private bool IsAValidDisplayName(Person person)
        {
            if (person.LastName != null)
            {
                return person.FirstName + " " + person.LastName == person.DisplayName;
            }
            else
            {
                return person.FirstName == person.DisplayName;
            }
        }

        public bool IsAllowdToCreate(List<string> AllowedRoles)
        {
            List<string> roles = _siteToken.GetSecurityContext().Roles.ToList();
            // True when at least one of the caller's roles appears in the allowed list.
            return roles.Intersect(AllowedRoles).Count() > 0;
        }
        public bool IsAllowdToUpdate(string CreatorId)
        {
            var sec = _siteToken.GetSecurityContext();
            var UserId = sec.UserId;
            var roles = sec.Roles.ToList();

            // The null-conditional call makes a missing user id count as "not the creator" instead
            // of throwing, so an admin still passes.
            if (UserId?.Equals(CreatorId) == true || roles.Contains("admin"))
            {
                return true;
            }
            return false;
        }
        private bool IsAValidPartnerName(string CompanyName)
        {
            // A partner name is valid when any SLPCOrganization has exactly that Name.
            return _validationRepository.GetItems<SLPCOrganization>(x => x.Name == CompanyName).FirstOrDefault() != null;
        }
        private bool IsAValidCompanyId(Person person)
        {
            return _validationRepository
                .GetItems<SLPCOrganization>(x => x.ItemId == person.EpwCompanyId.ToString()).FirstOrDefault() != null;

        }
        public bool IsAValidSubsidiaryName(Person person)
        {
            // Passes at once when the subsidiary is the company itself. Otherwise the two
            // SLPCOrganization records must be joined by a connection carrying this tag, with the
            // company id passed before the organization id.
            if(person.EpwCompanyId.ToString()==person.OrganizationId)
            {
                return true;
            }            
            string[] ConnectionTags = { "Partner-Of-ParentPartner" };

            return _validationRepository.IsConnectionWithTagsExists("SLPCOrganization", person.EpwCompanyId.ToString(), "SLPCOrganization", person.OrganizationId, ConnectionTags);

        }
        private bool IsAValidCountry(string Country)
        {
            // A country is matched on its Code, while a dial code is matched on DialingCode in the
            // next method.
            return _validationRepository.GetItems<CountryInfo>(x => x.Code == Country).FirstOrDefault() != null;
        }
        private bool IsAValidDialCode(string DialCode)
        {
            return _validationRepository.GetItems<CountryInfo>(x => x.DialingCode == DialCode).FirstOrDefault() != null;
        }
        private bool IsAValidPhoneNumber(string PhoneNumber)
        {
            // Only emptiness and a 20-character cap are enforced. Characters are not inspected, so
            // "+41 abc" passes.
            if (String.IsNullOrEmpty(PhoneNumber) || PhoneNumber.Length > 20)
            {
                return false;
            }
            return true;
        }
        private bool IsAValidSalutation(string value)
        {
            string[] List={
                "Mr",
                "Ms"
            };
            // Exact, case-sensitive match: "Mr" passes, but "mr" or "Mr." fails.
            return Array.IndexOf(List, value) >= 0;
        }
        private bool IsAValidGender(string value)
        {
            string[] List={
                "Male",
                "Female",
                "Others"
            };
            return Array.IndexOf(List, value) >= 0;
        }
        private bool IsValidDateOfBirth(DateTime value)
        {
            // Rejects any date after the current day, so a birth date of tomorrow fails.
            if (value >DateTime.Today || value < DateTime.MinValue)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same login check as the ItemId rule in the other contact validator; both arguments are
        /// unused.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// The create or update branch and its repository lookups run only through this call.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Person entity)
        {
            return Validate(entity);
        }
    }
}
