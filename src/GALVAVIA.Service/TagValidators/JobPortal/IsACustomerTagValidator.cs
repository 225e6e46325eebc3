/*
 * Checks an Employer record before it is accepted. The constructor registers FluentValidation
 * rules for name, addition, email, address, logo, documents, consultants and contact persons, and
 * IsSatisfiedby runs them all through Validate. Length and presence checks work on the entity
 * alone, while the email, file and person checks query the validation repository, one lookup per
 * listed file or person. A null logo, document list or person array passes, but a missing address
 * fails.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.JobPortal;
using Selise.Ecap.Entities.PrimaryEntities.JobPortal;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TagValidators
{
    public class IsACustomerTagValidator : ITagSpecificValidator<Employer>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsACustomerTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // Name must be non-empty and at most 50 characters, and each failure reports its own
            // message.
            RuleFor(model => model.Name).NotEmpty().WithMessage("CUSTOMER_NAME_REQUIRED")
                .MaximumLength(50).WithMessage("Customer name should not exeed 50 characters");
            RuleFor(model => model.Addition).MaximumLength(100).WithMessage("CUSTOMER_ADDITION_LENGTH_INVALID");
            // The uniqueness check receives the whole Employer as well as the email, so it can
            // leave the record's own ItemId out of the search.
            RuleFor(model => model.Email).Must(IsEmailAlreadyExist).WithMessage("EMAIL_ALREADY_EXIST");
            // A null Address fails here with ADDRESS_REQUIRED, and the When block below runs the
            // five part rules only when an Address object is present.
            RuleFor(model => model.Address).Cascade(CascadeMode.Stop).NotEmpty().WithMessage("ADDRESS_REQUIRED");
            // An Address object with every part blank yields up to five separate messages, one per
            // part.
            When(model => model.Address != null, () =>
            {
            RuleFor(model => model.Address.City).NotEmpty().WithMessage("CITY_REQUIRED");
            RuleFor(model => model.Address.Country).NotEmpty().WithMessage("COUNTRY_REQUIRED");
            RuleFor(model => model.Address.State).NotEmpty().WithMessage("STATE_REQUIRED");
            RuleFor(model => model.Address.PostCode).NotEmpty().WithMessage("POST_CODE_REQUIRED");
            RuleFor(model => model.Address.FormattedAddress).NotEmpty().WithMessage("FORMATTED_ADDRESS_REQUIRED");
            });
            // Logo holds a file id. An empty id passes, and any other id must resolve to a stored
            // File.
            RuleFor(model => model.Logo).Must(BeAnExistingFile).WithMessage("LOGO_NOT_EXIST");
            RuleFor(model => model.Documents).Must(BeExistingFiles).WithMessage("INVALID_DOCUMENTS");
            RuleFor(model => model.Consultants).Must(BeExistingPersons).WithMessage("INVALID_CONSULTANTS");
            RuleFor(model => model.ContactPersons).Must(BeExistingPersons).WithMessage("INVALID_CONTACT_PERSONS");
        }
        /// <summary>
        /// Returns true, meaning valid, when the email is empty or no other Employer holds it. For
        /// example, re-saving employer A with its unchanged email finds only A, which the ItemId
        /// filter removes, so the check passes.
        /// </summary>
        private bool IsEmailAlreadyExist(Employer arg1, string email)
        {
            if (string.IsNullOrEmpty(email)) return true;
            return !validationRepository.GetItems<Employer>(x => x.Email == email && x.ItemId != arg1.ItemId).Any();
        }
        /// <summary>
        /// Accepts an empty status. Otherwise the string must equal, case-sensitively, the name of
        /// one CompanyStatus enum member, because an enum value's ToString gives its name.
        /// </summary>
        private bool IsValidCompanyStatus(string status)
        {
            if (string.IsNullOrEmpty(status)) return true;
            var statuses = typeof(CompanyStatus).GetEnumValues();
            foreach (var eachStatus in statuses)
            {
                if (eachStatus.ToString() == status) return true;
            }
            return false;
        }
        /// <summary>
        /// A null list fails, and the list must hold one or two entries. Every ItemId must match a
        /// stored FieldOfWork. Two entries sharing one ItemId give a list of 2, but the query
        /// returns that stored item once, so 1 != 2 and the check fails.
        /// </summary>
        private bool IsValidFieldOfWorks(List<FieldOfWorkView> fieldOfWorks)
        {
            if (fieldOfWorks == null) return false;
            if (fieldOfWorks.Count < 1 || fieldOfWorks.Count > 2) return false;
            var fowItemids = fieldOfWorks.Select(i => i.ItemId).ToList();

            var existingFOWItems = validationRepository.GetItems<FieldOfWork>(x => fowItemids.Contains(x.ItemId)).ToList();
            return existingFOWItems.Count == fowItemids.Count;
        }
        private bool BeAnExistingFile(string fileId)
        {
            if (string.IsNullOrEmpty(fileId)) return true;
            return fileExists(fileId);
        }

        /// <summary>
        /// A null list passes. The loop stops at the first file that cannot be found, and an entry
        /// with an empty FileId passes through BeAnExistingFile.
        /// </summary>
        private bool BeExistingFiles(List<AEFile> fileIds)
        {
            if (fileIds is null)
                return true;

            foreach (var eachFile in fileIds)
            {
                var result = BeAnExistingFile(eachFile.FileId);
                if (!result)
                    return result;
            }
            return true;
        }
        /// <summary>
        /// Unlike file ids, a null or empty person id fails here, because personExists rejects it
        /// before any lookup.
        /// </summary>
        private bool BeAnExistingPerson(string personId)
        {
            return personExists(personId);
        }

        /// <summary>
        /// A null or empty array passes. Otherwise every id must resolve to a stored Person, and
        /// the loop returns false at the first one that does not.
        /// </summary>
        private bool BeExistingPersons(string[] personIds)
        {
            if (personIds == null)
                return true;

            foreach (var eachPerson in personIds)
            {
                var result = BeAnExistingPerson(eachPerson);
                if (!result)
                    return result;
            }
            return true;
        }
        /// <summary>
        /// Looks the id up in the File collection. Any non-null result counts as existing.
        /// </summary>
        private bool fileExists(string fileId)
        {
            var existingfile = (Selise.Ecap.Entities.PrimaryEntities.StorageService.File)validationRepository.GetFullItemById(fileId, "File", typeof(Selise.Ecap.Entities.PrimaryEntities.StorageService.File));

            return existingfile != null;
        }
        private bool personExists(string personId)
        {
            if (string.IsNullOrEmpty(personId)) return false;
            var existingFile = (Selise.Ecap.Entities.PrimaryEntities.PlatformDataService.Person)validationRepository.GetFullItemById(personId, "Person", typeof(Selise.Ecap.Entities.PrimaryEntities.PlatformDataService.Person));

            return existingFile != null;
        }
        /// <summary>
        /// Runs every rule registered in the constructor and returns all failures together in one
        /// ValidationResult.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Employer entity)
        {
            return this.Validate(entity);
        }
    }
}
