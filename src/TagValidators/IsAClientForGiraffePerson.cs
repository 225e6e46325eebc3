/*
 * Validates a GiraffePerson as a client. Designation must be exactly individual or legal-entity,
 * and FirstName and LastName must be non-blank and at most 100 characters. PrimaryAddress must be
 * present with every part filled and well formed. All four rules are registered in the constructor
 * and run together by IsSatisfiedby, and here blank names or missing address parts fail rather
 * than being skipped.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.Giraffe;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System.Text.RegularExpressions;

namespace TagValidators
{
    public class IsAClientForGiraffePerson : ITagSpecificValidator<GiraffePerson>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsAClientForGiraffePerson(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            RuleFor(p => p.Designation)
            .Must(IsAValidDesignation)
            .WithMessage("Invalid designation provided for client");

            RuleFor(p => p.FirstName)
            .Must(IsValidTextLength100)
            .WithMessage("Invalid FirstName provided, max length 100");

            RuleFor(p => p.LastName)
            .Must(IsValidTextLength100)
            .WithMessage("Invalid LastName provided, max length 100");

            RuleFor(p => p.PrimaryAddress)
            .Must(IsAValidGiAddress)
            .WithMessage("Invalid primary address provided");
        }

        public override ValidationResult IsSatisfiedby(GiraffePerson entity)
        {
            return Validate(entity);
        }
        private bool IsValidTextLength100(string text)
        {
            // Blank or whitespace-only text fails, as does text over 100 characters, so this also
            // serves as a required-field check.
            return string.IsNullOrWhiteSpace(text) || text.Length > 100 ? false : true;
        }
        private bool IsAValidDesignation(string designation)
        {
            return designation == "individual" || designation == "legal-entity" ? true : false;
        }
        /// <summary>
        /// All five parts are required, so a missing address or any blank part fails. For example,
        /// a Region of only spaces makes the whole address invalid.
        /// </summary>
        private bool IsAValidGiAddress(GiAddress address)
        {
            if (address == null)
            {
                return false;
            }

            var isValidStreet = !string.IsNullOrWhiteSpace(address.Street) ? IsAValidStreetAddress(address.Street) : false;
            var isValidZip = !string.IsNullOrWhiteSpace(address.Zip) ? IsAValidZipCode(address.Zip) : false;
            var isValidCity = !string.IsNullOrWhiteSpace(address.City) ? IsValidTextLength100(address.City) : false;
            var isValidRegion = !string.IsNullOrWhiteSpace(address.Region) ? IsValidTextLength100(address.Region) : false;
            var isValidCounty = !string.IsNullOrWhiteSpace(address.Country) ? IsValidTextLength100(address.Country) : false;


            return isValidStreet && isValidZip && isValidCity && isValidRegion && isValidCounty;
        }
        private bool IsAValidStreetAddress(string value)
        {
            // Starts with a letter or digit and must contain a later letter or digit, ignoring
            // case, so at least two characters are needed.
            string pattern = "^[a-zA-Z0-9](?!_#@ .*?[^\\na-z0-9]{2}).*?[a-z0-9](?!_#@ .*?[^\\na-z0-9]{2}).*?$";
            return IsValidTextLength100(value) && Regex.Match(value, pattern, RegexOptions.IgnoreCase).Success;
        }

        private bool IsAValidZipCode(string value)
        {
            string pattern = "^[0-9]*$";
            // Accepts digits only, at most 10 characters; blank values were already rejected by
            // the caller.
            return value.Length <= 10 && Regex.Match(value, pattern, RegexOptions.IgnoreCase).Success;
        }
    }
}
