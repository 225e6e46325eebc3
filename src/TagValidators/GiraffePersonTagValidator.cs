/*
 * Validates a GiraffePerson with rules that the constructor registers and IsSatisfiedby runs.
 * UserIdentifier has a length limit and also requires a logged-in user in the security context.
 * First and last name have optional 100-character limits. The official email must equal the Email
 * of the User whose ItemId is the UserIdentifier. A combined field check queries the repository
 * for a stored person with the same ItemId: a miss counts as a create, where absent optional
 * fields pass, and a hit counts as an update, where most absent fields fail.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Entities.PrimaryEntities.Giraffe;
using Dalsalix.Ecap.Infrastructure;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using Dalsalix.Ecap.Entities.PrimaryEntities.Security;

namespace TagValidators
{
    public class GiraffePersonTagValidator : ITagSpecificValidator<GiraffePerson>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public GiraffePersonTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // Both checks share one message, so a missing logged-in user is also reported as the
            // length error.
            RuleFor(p => p.UserIdentifier)
                .MaximumLength(36)
                .Must(IsLoginUser)
                .WithMessage("Maximum character limit is 36");

            RuleFor(p => p.FirstName)
            .Must(IsValidTextLength100)
            .When(p => !string.IsNullOrWhiteSpace(p.FirstName))
            .WithMessage("Maximum character limit is 100");

            RuleFor(p => p.LastName)
            .Must(IsValidTextLength100)
            .When(p => !string.IsNullOrWhiteSpace(p.LastName))
            .WithMessage("Maximum character limit is 100");

            // Takes the whole entity because the email check needs both OfficialEmail and
            // UserIdentifier.
            RuleFor(p => p)
            .Must(IsValidOfficialEmail)
            .WithMessage("Official Email address is invalid, mismatch with user info");

            RuleFor(p => p)
            .Must(IsValidCreateOrUpdateGiraffePerson)
            .WithMessage("Invalid create or update giraffe person (Giraffe-Person)");
            
        }

        public override ValidationResult IsSatisfiedby(GiraffePerson entity)
        {
            return Validate(entity);
        }

        /// <summary>
        /// A missing record, or one with a null ItemId, counts as a create and calls ValidFields
        /// with absent fields allowed. Any other match is an update, and those fields become
        /// required.
        /// </summary>
        private bool IsValidCreateOrUpdateGiraffePerson(GiraffePerson person)
        {
            // get GiraffePerson
            var createdOrAppliedGiPerson = this.validationRepository.GetItems<GiraffePerson>(x => x.ItemId == person.ItemId).FirstOrDefault();
            if (createdOrAppliedGiPerson == null || createdOrAppliedGiPerson.ItemId == null)
            {
                return this.ValidFields(person);
            }
            return this.ValidFields(person, false);
        }

        /// <summary>
        /// In both modes, Roles and GiPersonOrganizations must be null and LastLogInTime must be
        /// unset. Every other field is checked when present; when absent, it passes or fails
        /// according to optioal, except Gender, which always passes when absent. Addresses are
        /// checked with their own parts optional, so optioal decides only whether the address
        /// object itself may be missing.
        /// </summary>
        private bool ValidFields(GiraffePerson person, bool optioal = true)
        {
            bool isEmptyRoles = person.Roles == null ? true : false;
            bool isEmptyOrgs = person.GiPersonOrganizations == null ? true : false;
            bool isBlankLastLoginTime = !person.LastLogInTime.HasValue ? true : false;
            bool isValidSalutation = !string.IsNullOrWhiteSpace(person.Salutation) ? IsAValidSalutation(person.Salutation) : optioal;
            bool isValidDoB = person.DateOfBirth != null ? IsAValidDateOfBirth((DateTime)person.DateOfBirth) : optioal;
            bool isValidGender = !string.IsNullOrWhiteSpace(person.Gender) ? IsAValidGender(person.Gender) : true;
            bool isValidFinmaId = !string.IsNullOrWhiteSpace(person.FinmaId) ? IsAValidFinmaId(person.FinmaId) : optioal;
            bool isValidPhoneNumber = !string.IsNullOrWhiteSpace(person.PhoneNumber) ? IsAValidPhoneNumber(person.PhoneNumber) : optioal;
            bool isValidOfficialPhoneNumber = !string.IsNullOrWhiteSpace(person.OfficialPhoneNumber) ? IsAValidPhoneNumber(person.OfficialPhoneNumber) : optioal;
            bool isValidPrimaryAddress = person.PrimaryAddress != null ? IsAValidGiAddress(person.PrimaryAddress, true) : optioal;
            bool isValidMailingAddress = person.MailingAddress != null ? IsAValidGiAddress(person.MailingAddress, true) : optioal;
            return isBlankLastLoginTime && isEmptyRoles && isEmptyOrgs && isValidSalutation && isValidDoB && isValidGender && isValidFinmaId && isValidPhoneNumber && isValidOfficialPhoneNumber && isValidPrimaryAddress && isValidMailingAddress;
        }

        private bool IsAValidGiAddress(GiAddress address, bool optional = true)
        {

            var isValidStreet = !string.IsNullOrWhiteSpace(address.Street) ? IsAValidStreetAddress(address.Street) : optional;
            var isValidZip = !string.IsNullOrWhiteSpace(address.Zip) ? IsAValidZipCode(address.Zip) : optional;
            var isValidCity = !string.IsNullOrWhiteSpace(address.City) ? IsValidTextLength100(address.City) : optional;
            var isValidRegion = !string.IsNullOrWhiteSpace(address.Region) ? IsValidTextLength100(address.Region) : optional;
            var isValidCounty = !string.IsNullOrWhiteSpace(address.Country) ? IsValidTextLength100(address.Country) : optional;


            return isValidStreet && isValidZip && isValidCity && isValidRegion && isValidCounty;
        }
        private bool IsAValidStreetAddress(string value)
        {
            // With IgnoreCase, the value must start with a letter or digit and contain a later
            // letter or digit, so a one-character street fails even within the 100-character
            // limit.
            string pattern = "^[a-zA-Z0-9](?!_#@ .*?[^\\na-z0-9]{2}).*?[a-z0-9](?!_#@ .*?[^\\na-z0-9]{2}).*?$";
            return IsValidTextLength100(value) && Regex.Match(value, pattern, RegexOptions.IgnoreCase).Success;
        }

        private bool IsAValidZipCode(string value)
        {
            // Accepts digits only, at most 10 characters. The regex also matches an empty string,
            // but callers skip blank values first.
            string pattern = "^[0-9]*$";
            return value.Length <= 10 && Regex.Match(value, pattern, RegexOptions.IgnoreCase).Success;
        }

        private bool IsValidTextLength100(string text)
        {
            return text.Length <= 100 ? true : false;
        }
        private bool IsAValidFinmaId(string value)
        {
            // Anchored only at the end: three letters, five letters and five digits joined by
            // hyphens must close the value, and any text before them is accepted.
            var pattern = "([a-zA-Z]){3}-([a-zA-Z]){5}-([0-9]){5}$";
            return Regex.Match(value, pattern, RegexOptions.IgnoreCase).Success;
        }
        private bool IsAValidGender(string value)
        {
            // Case-sensitive: only the exact strings MALE and FEMALE pass.
            return Array.IndexOf(new string[] { "MALE", "FEMALE" }, value) >= 0;
        }

        private bool IsAValidPhoneNumber(string PhoneNumber)
        {
            // Requires a leading plus, then at least two digits and nothing but digits after that,
            // so spaces or dashes fail.
            string pattern = "^[+]{1,1}[0-9]{2,2}[0-9]*$";
            return Regex.Match(PhoneNumber, pattern, RegexOptions.IgnoreCase).Success;
        }
        /// <summary>
        /// Fails when either value is null or no User has the given ItemId. The comparison with the
        /// user's Email is exact and case-sensitive.
        /// </summary>
        private bool IsValidOfficialEmail(GiraffePerson person)
        {
            if (person.OfficialEmail != null && person.UserIdentifier != null)
            {
                var _user = this.validationRepository.GetItems<User>(u => u.ItemId == person.UserIdentifier).FirstOrDefault();
                if (_user != null)
                {
                    return _user.Email == person.OfficialEmail ? true : false;
                }
            }
            return false;
        }

        public bool IsAValidSalutation(string value)
        {
            // Case-sensitive, so "Mr" fails.
            return Array.IndexOf(new string[] { "mr", "ms" }, value) >= 0;
        }

        /// <summary>
        /// Subtracts the birth year from the current year, then takes one off if this year's
        /// birthday is still ahead. For someone whose 18th birthday is tomorrow, the year
        /// difference is 18, but today minus 18 years falls a day before the birth date, so the
        /// result is 17.
        /// </summary>
        private int GetAge(DateTime date)
        {
            var today = DateTime.Today;
            var age = today.Year - date.Year;
            if (date > today.AddYears(-age)) age--;
            return age;
        }
        public bool IsAValidDateOfBirth(DateTime value)
        {
            return GetAge(value) >= 18;
        }

        /// <summary>
        /// Uses the FluentValidation overload that passes the validated entity and the property
        /// value, ignores both, and passes only when the current security context has a UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            var context = this.siteToken.GetSecurityContext();
            return context.UserId != null;
        }
    }
}
