/*
 * Validates a Candidate using rules registered in the constructor, each reporting an uppercase
 * message key. The rules cover required name, email and user fields, a salutation whitelist, an
 * adult date of birth, and repository lookups confirming the user and consultants exist.
 * IsSatisfiedby runs Validate and returns every collected failure.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.JobPortal;
using Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.Entities.PrimaryEntities.Security;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;

namespace TagValidators
{
    public class IsABasicCandidateTagValidator : ITagSpecificValidator<Candidate>        
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsABasicCandidateTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            RuleFor(model => model.Name).NotEmpty().WithMessage("NAME_REQUIRED");
            RuleFor(model => model.FirstName).NotEmpty().WithMessage("FIRSTNAME_REQUIRED");
            RuleFor(model => model.LastName).NotEmpty().WithMessage("LASTNAME_REQUIRED");
            // With FluentValidation's default cascade both checks run, so an empty salutation
            // reports both SALUTATION_REQUIRED and INVALID_SALUTATION; the match is
            // case-sensitive, so "Mr" fails.
            RuleFor(model => model.Salutation).NotEmpty().WithMessage("SALUTATION_REQUIRED").Must(IsValidSalutation).WithMessage("INVALID_SALUTATION");
            // No NotEmpty here, so a missing date of birth passes; IsValidDOB treats null as not
            // supplied.
            RuleFor(model => model.DateOfBirth).Must(IsValidDOB).WithMessage("DOB_INVALID");
            RuleFor(model => model.Email).NotEmpty().WithMessage("EMAIL_REQUIRED");
            RuleFor(model => model.UserId).NotEmpty().WithMessage("PERSONID_REQUIRED").Must(BeAnExistingUser).WithMessage("INVALID_USERID");
            RuleFor(model => model.Consultants).Must(BeExistingPersons).WithMessage("INVALID_CONSULTANTS");

        }
        /// <summary>
        /// Every entry's Name and ProficiencyLevel must appear in the fixed lists, compared
        /// case-sensitively; an empty list passes because All on an empty sequence is true.
        /// </summary>
        private bool IsValidLanguages(List<LanguageSkill> arg)
        {
            var validLanguages = new List<string> { "GERMAN", "ENGLISH", "FRENCH", "ITALIAN", "SPANISH" };
            var validSkills = new List<string> { "NATIVE", "FLUENT", "MODERATE" };
            var languages = arg.Select(x => x.Name);
            var skills = arg.Select(x => x.ProficiencyLevel);
            bool allLanguagesValid = languages.All(x => validLanguages.Contains(x));
            bool allSkillsValid = skills.All(x => validSkills.Contains(x));
            return allLanguagesValid && allSkillsValid;
        }
        private bool IsValidCivilStatus(string arg)
        {
            var validCivilStatus = new List<string> { "SINGLE_PARTNERSHIP", "MARRIED", "WIDOWED", "LIVING_APART", "DIVORCED" };

            return validCivilStatus.Contains(arg);
        }
        private bool IsValidSalutation(string arg)
        {
            var validSalutations = new List<string> { "MR", "MRS" };

            return validSalutations.Contains(arg);
        }
        private bool IsValidPreferredJobType(string arg)
        {
            var validJobTypes = new List<string> { "CONTRACTUAL", "PERMANENT", "BOTH" };

            return validJobTypes.Contains(arg);
        }
        /// <summary>
        /// Valid only when non-empty and no existing Job already uses this reference number.
        /// </summary>
        private bool IsValidReferenceNumber(string arg)
        {
            if (string.IsNullOrEmpty(arg))
            {
                return false;
            }
            return !validationRepository.GetItems<Job>(x => x.ReferenceNumber == arg).Any();
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Candidate entity)
        {
            return Validate(entity);
        }
        /// <summary>
        /// Both null and DateTime.MinValue count as not supplied and pass; a date after today
        /// fails.
        /// </summary>
        private bool IsValidDOB(DateTime? dob)
        {
            if (!dob.HasValue || dob.Value == DateTime.MinValue)
            {
                return true;
            }
            DateTime now = DateTime.UtcNow;
            if (dob.Value.Date > now.Date)
            {
                return false;
            }

            // The year difference overcounts by one when this year's birthday is still ahead. For
            // example, a difference of 18 with the birthday two months away puts the date of birth
            // after now.AddYears(-18), so age drops to 17 and the rule fails.
            int age = now.Year - dob.Value.Year;
            if (dob.Value.Date > now.AddYears(-age)) age--;

            return age >= 18;
        }
        private bool BeExistingPersons(List<PersonPartial> personPartials)
        {
            // A null list becomes empty and passes, since zero persons are found for zero IDs. The
            // check compares counts, so any ID with no matching Person makes them differ and the
            // rule fails.
            var personIds = (personPartials ?? new List<PersonPartial>()).Select(i => i._id);
            return validationRepository.GetItems<Person>(x => personIds.Contains(x.ItemId)).Count() == personIds.Count();
        }
        private bool BeAnExistingPerson(string personId)
        {           
            return validationRepository.GetItems<Person>(x => personId == x.ItemId).Any();
        }
        /// <summary>
        /// True when at least one User has this ItemId.
        /// </summary>
        private bool BeAnExistingUser(string userId)
        {
            return validationRepository.GetItems<User>(x => userId == x.ItemId).Any();
        }
    }
}
