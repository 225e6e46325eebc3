/*
 * Checks a Connection that links a converted audio File (parent) to a dynamic wave-graph File
 * (child) under the WG-Dynamic-Of-Conv-Audio-File tag. When the entity's runtime type is exactly
 * Connection, the constructor registers three rules. The parent must be a File tagged both "File"
 * and "Is-An-Audio", the child must be a File tagged "Is-A-Wave-Graph", and no connection with
 * this tag may already join the pair. Both lookups use the File entity name and type, so the two
 * ends are told apart only by their tags. IsSatisfiedby runs the rules through FluentValidation's
 * Validate.
 */
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.StorageService;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using File = Selise.Ecap.Entities.PrimaryEntities.StorageService.File;


namespace TagValidators
{
    public class WaveGraphDynamicOfConvAudioFileValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public WaveGraphDynamicOfConvAudioFileValidator(
            IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Connection), () =>
            {
                // All three rules use the two-argument Must overload, so each predicate takes the
                // whole connection and reads both IDs from it.
                RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(ConvertedAudioFileExists)
                .WithMessage("Converted File Must exist");

                RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(DynamicWaveGraphFileExists)
                .WithMessage("Dynamic wave graph  File Must exist");

                // This rule is attached to ParentEntityID, but the duplicate check depends on both
                // ends of the connection.
                RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(NotBeConnected)
                .WithMessage("Connection for dynamic wave graph  already exists");
            });
        }

        private bool ConvertedAudioFileExists(EntityBase arg1, string arg2)
        {
            var connection = (Connection)arg1;
            // Both tags must be present. A File tagged "File" but not "Is-An-Audio" fails, as does
            // a missing record or a null Tags list.
            var businesFile = (Selise.Ecap.Entities.PrimaryEntities.StorageService.File)validationRepository.GetFullItemById(connection.ParentEntityID, "File", typeof(Selise.Ecap.Entities.PrimaryEntities.StorageService.File));
            return businesFile != null && businesFile.Tags != null && businesFile.Tags.Contains("File") && businesFile.Tags.Contains("Is-An-Audio");
        }

        private bool DynamicWaveGraphFileExists(EntityBase arg1, string arg2)
        {
            var connection = (Connection)arg1;
            var businesFile = (Selise.Ecap.Entities.PrimaryEntities.StorageService.File)validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(Selise.Ecap.Entities.PrimaryEntities.StorageService.File));
            // Only the wave-graph tag is required here. A child File lacking "Is-A-Wave-Graph"
            // fails even if it carries other tags.
            return businesFile != null && businesFile.Tags != null && businesFile.Tags.Contains("Is-A-Wave-Graph");
        }

        //connection na thakle hobe 
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = (Connection)arg1;
            // Passes the connection's own entity names along with its IDs, so the check matches
            // exactly this parent/child pair under this tag. Finding such a connection makes the
            // rule fail.
            var result = validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName,
                connection.ParentEntityID,
                connection.ChildEntityName,
                connection.ChildEntityID,
                new string[] { "WG-Dynamic-Of-Conv-Audio-File" });

            return !result;
        }

        //created by logged in user kina
        private bool CreatedByLoggedInUser(EntityBase arg1, string arg)
        {
            var connection = (Connection)arg1;
            var ParentFile = (File)validationRepository.GetFullItemById(connection.ParentEntityID, "File", typeof(File));
            var file = (File)validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));
            if (ParentFile != null)
            {
                if (ParentFile.CreatedBy == siteToken.GetSecurityContext().UserId && file != null)
                {
                    return file.CreatedBy == siteToken.GetSecurityContext().UserId;

                }

            }
            return false;
        }

        /// <summary>
        /// Validate evaluates the rules from the constructor, and the result is returned unchanged.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
