/*
 * Validates a Connection linking an uploaded audio File (parent) to its converted audio File
 * (child). Both ends must be File items carrying both the "File" and "Is-An-Audio" tags, and no
 * connection tagged "Conv-Audio-File-Of-Audio-File" may already join the same pair. The rules are
 * registered in the constructor under a When that matches only entities whose runtime type is
 * exactly Connection. IsSatisfiedby runs them through FluentValidation's Validate and returns the
 * collected result.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.StorageService;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System.Linq;

namespace TagValidators
{
    public class ConvertedAudioFileOfAudioFileValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;

        private readonly ISecurityContextProvider siteToken;

        public ConvertedAudioFileOfAudioFileValidator(
            IValidationRepository validationRepository,
            ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;


            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.Stop)
                    .Must(UploadedAudioFileExists).WithMessage("Uploaded File Must exist");
                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.Stop)
                    .Must(ConvertedAudioFileExists).WithMessage("Converted File Must exist");
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.Stop)
                    .Must(NotBeConnected).WithMessage("Connection already exists");

            });
        }

        private bool UploadedAudioFileExists(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            var file = (File)validationRepository.GetFullItemById(connection.ParentEntityID, "File", typeof(File));
            // Both tags are required, so a File tagged only "File", or only "Is-An-Audio", fails
            // with the same message as a missing one.
            return file != null && file.Tags.Contains("File") && file.Tags.Contains("Is-An-Audio");

        }

        private bool ConvertedAudioFileExists(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
           var convertedFile = (File)validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));
            return convertedFile != null && convertedFile.Tags.Contains("File") && convertedFile.Tags.Contains("Is-An-Audio");
        }

        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // Passes the full parent and child name and ID pair plus the single tag to the
            // repository and negates its answer, so the rule fails when the repository reports
            // such a connection.
            return !validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName,
                connection.ParentEntityID,
                connection.ChildEntityName,
                connection.ChildEntityID,
                new [] { "Conv-Audio-File-Of-Audio-File" }
            );
        }
        /// <summary>
        /// Loads both files and returns true only when the parent exists and was created by the
        /// current user, and the converted child also exists and was created by that same user. Any
        /// missing file gives false.
        /// </summary>
        private bool CreatedByLoggedInUser(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            var file = (File)validationRepository.GetFullItemById(connection.ParentEntityID, "File", typeof(File));
            var convertedfile = (File)validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));
            if (file != null)
            {
                if (file.CreatedBy == siteToken.GetSecurityContext().UserId && convertedfile != null)
                {
                    return convertedfile.CreatedBy == siteToken.GetSecurityContext().UserId;
                }
            }
            return false;
        }



        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
