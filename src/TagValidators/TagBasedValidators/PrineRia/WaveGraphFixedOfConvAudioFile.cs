/*
 * Checks a Connection that attaches a fixed wave-graph File to a converted audio File. The parent
 * ID must resolve to a File tagged both File and Is-An-Audio. The child must resolve to a File
 * tagged Is-A-Wave-Graph. No WG-Fixed-Of-Conv-Audio-File connection may already link the pair. The
 * constructor registers the three rules for exact Connection instances only, and each reads IDs
 * from the whole Connection before querying the validation repository. IsSatisfiedby evaluates
 * every rule and returns all failures in one result.
 */
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using System.Linq;


namespace TagValidators.TagBasedValidators.Prineria
{
    public class WaveGraphFixedOfConvAudioFileTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public WaveGraphFixedOfConvAudioFileTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Subclasses of Connection do not match the GetType() comparison. Such entities, like
            // any non-Connection, get no rules and validate as valid.
            When(model => model.GetType() == typeof(Connection), () =>
            {

                // A single Must per rule means StopOnFirstFailure never skips another rule, so all
                // three lookups happen on each call.
                RuleFor(model => ((Connection)model).ParentEntityID)
        .Cascade(CascadeMode.StopOnFirstFailure)
        .Must(ConvertedAudioFileExists)
        .WithMessage("Converted File Must exist");

                RuleFor(model => ((Connection)model).ChildEntityID)
        .Cascade(CascadeMode.StopOnFirstFailure)
        .Must(FixedWaveGraphFileExists)
        .WithMessage("Fixed wave graph  File Must exist");

                // Registered on ParentEntityID, so its failure is listed under that property even
                // though both ends and names feed the check.
                RuleFor(model => ((Connection)model).ParentEntityID)
        .Cascade(CascadeMode.StopOnFirstFailure)
        .Must(NotBeConnected)
        .WithMessage("Connection for dynamic wave graph  already exists");

            });
        }

        private bool ConvertedAudioFileExists(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            File existingFile = (File)validationRepository.GetFullItemById(connection.ParentEntityID, "File", typeof(File));
            // Both tags must be present: for example, a File tagged File and Is-An-Audio passes,
            // while one with only Is-An-Audio fails.
            return existingFile != null && existingFile.Tags.Contains("File") && existingFile.Tags.Contains("Is-An-Audio");
        }

        private bool FixedWaveGraphFileExists(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            File existingFile = (File)validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));
            // The tag test matches the dynamic wave-graph validator's child check. The connection
            // tag in NotBeConnected is what marks this link as fixed.
            return existingFile != null && existingFile.Tags.Contains("Is-A-Wave-Graph");
        }

        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The parent and child names and IDs are sent with the WG-Fixed-Of-Conv-Audio-File
            // tag. A true answer means the pair is already linked, so the rule fails.
            var isConnectionExists = validationRepository.IsConnectionWithTagsExists(
                connection.ParentEntityName,
                connection.ParentEntityID,
                connection.ChildEntityName,
                connection.ChildEntityID,
                new[] { "WG-Fixed-Of-Conv-Audio-File" });
            return !isConnectionExists;
        }
        private bool CreatedByLoggedInUser(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            File parentFile = (File)validationRepository.GetFullItemById(connection.ParentEntityID, "File", typeof(File));
            File childFile = (File)validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));
            return parentFile != null && parentFile.CreatedBy == siteToken.UserId && childFile != null && childFile.CreatedBy == siteToken.UserId;
        }

        /// <summary>
        /// Returns the ValidationResult from Validate as is, carrying every message from the rules
        /// above.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var isValidated = this.Validate(entity);
            return isValidated;
        }
    }
}
