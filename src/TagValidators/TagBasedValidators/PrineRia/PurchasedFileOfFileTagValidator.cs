/*
 * Checks a Connection that links a File (parent) to a BusinessFile (child). The parent ID must
 * resolve to a File. The child must resolve to a BusinessFile tagged Business-File or
 * Purchased-File. No Purchased-File-Of-File connection may already join the pair. The constructor
 * registers three FluentValidation rules, each of which reads IDs from the whole Connection it is
 * handed. IsSatisfiedby runs all three and returns every failure in one result.
 */
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using System.Linq;

namespace TagValidators.TagBasedValidators.Prineria
{
    public class PurchasedFileOfFileTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public PurchasedFileOfFileTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // GetType() equality matches Connection itself and not subclasses. For any other
            // entity no rule applies, and Validate reports it valid.
            When(model => model.GetType() == typeof(Connection), () =>
            {

                // StopOnFirstFailure only halts a single rule chain, and each rule here holds one
                // Must, so all three rules run even after an earlier one fails.
                RuleFor(model => ((Connection)model).ParentEntityID)
        .Cascade(CascadeMode.StopOnFirstFailure)
        .Must(BeAnExistingFile)
        .WithMessage("File Must exist");

                RuleFor(model => ((Connection)model).ChildEntityID)
        .Cascade(CascadeMode.StopOnFirstFailure)
        .Must(BeAnExistingBusinessFile)
        .WithMessage("BusinessFile Must exist with tag \"Business-File\"");

                // This rule is attached to ParentEntityID, so its error is reported under that
                // property, but the check uses both ends of the Connection.
                RuleFor(model => ((Connection)model).ParentEntityID)
        .Cascade(CascadeMode.StopOnFirstFailure)
        .Must(NotBeConnected)
        .WithMessage("Connection already exists");

            });
        }

        private bool BeAnExistingFile(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            File existingFile = (File)validationRepository.GetFullItemById(connection.ParentEntityID, "File", typeof(File));
            return existingFile != null;
        }

        private bool BeAnExistingBusinessFile(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            BusinessFile existingFile = (BusinessFile)validationRepository.GetFullItemById(connection.ChildEntityID, "BusinessFile", typeof(BusinessFile));
            // A null Tags collection fails the rule. Either tag alone is enough: a BusinessFile
            // whose Tags hold only Purchased-File passes.
            return existingFile != null && existingFile.Tags != null && (existingFile.Tags.Contains("Business-File") || existingFile.Tags.Contains("Purchased-File"));
        }

        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // Both entity names and IDs are passed with the Purchased-File-Of-File tag. A true
            // result means the link already exists, so the rule fails.
            var isConnectionExists = validationRepository.IsConnectionWithTagsExists(
            connection.ParentEntityName,
            connection.ParentEntityID,
            connection.ChildEntityName,
            connection.ChildEntityID,
            new[] { "Purchased-File-Of-File" });
            return !isConnectionExists;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var isValidated = this.Validate(entity);
            return isValidated;
        }
    }
}
