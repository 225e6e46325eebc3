/*
 * Checks a Connection whose parent and child must both be File items tagged "File" and
 * "Is-An-Audio". No connection with the tag "Conv-Audio-File-Of-Audio-File" may already join the
 * same pair. The constructor registers the three rules under an exact Connection type check, and
 * IsSatisfiedby runs them through Validate. Each rule queries the repository on its own, so a
 * passing Connection costs two file lookups and one connection lookup.
 */
using System;
using System.Linq;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using FluentValidation;
using FluentValidation.Results;
using File = Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService.File;

namespace TagValidators.TagBasedValidators.Prineria
{
      /// <inheritdoc />
    public class ConvertedAudioFileOfAudioFileValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public ConvertedAudioFileOfAudioFileValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Exact type match: any other entity, even one derived from Connection, has no rules
            // and passes.
            When(model => model.GetType() == typeof(Connection), () =>
            {

                // StopOnFirstFailure only affects each rule's single Must, so a failure here does
                // not stop the later rules from running.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(UploadedAudioFileExists).WithMessage("Uploaded File Must exist");
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(ConvertedAudioFileExists).WithMessage("Converted File Must exist");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(NotBeConnected).WithMessage("Connection already exists");
            });

        }


        /// <summary>
        /// Reads the parent ID as a File and passes only if that file exists and its tags hold both
        /// "File" and "Is-An-Audio". A file tagged only "File" fails.
        /// </summary>
        private bool UploadedAudioFileExists(EntityBase arg1, string arg2)

        {
            var currentEntity = arg1 as Connection;
            var File = (File)validationRepository.GetFullItemById(currentEntity.ParentEntityID, "File", typeof(File));
            return File != null && File.Tags.Contains("File") && File.Tags.Contains("Is-An-Audio");
        }
        /// <summary>
        /// Applies the same test as the parent check, but to ChildEntityID, so both ends of the
        /// link must be audio files.
        /// </summary>
        private bool ConvertedAudioFileExists(EntityBase arg1, string arg2)

        {
            var currentEntity = arg1 as Connection;
            var File = (File)validationRepository.GetFullItemById(currentEntity.ChildEntityID, "File", typeof(File));
            return File != null && File.Tags.Contains("File") && File.Tags.Contains("Is-An-Audio");
        }
        /// <summary>
        /// Looks up a connection with the same parent and child names and IDs that carries the
        /// "Conv-Audio-File-Of-Audio-File" tag. Finding one fails the rule, which blocks duplicate
        /// links.
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)

        {
            var connection = arg1 as Connection;
            return !validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID, new []{"Conv-Audio-File-Of-Audio-File"});
        }
        private bool CreatedByLoggedInUser(EntityBase arg1, string arg2)

        {
            var currentEntity = arg1 as Connection;
            var uploadedAudioFile = (File)validationRepository.GetFullItemById(currentEntity.ParentEntityID, "File", typeof(File));
            var convertedFile =
                (File)validationRepository.GetFullItemById(currentEntity.ChildEntityID, "File", typeof(File));

            return uploadedAudioFile !=null &&  uploadedAudioFile.CreatedBy == siteToken.UserId && convertedFile != null && convertedFile.CreatedBy == siteToken.UserId;
        }
       
        /// <inheritdoc />
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Returns FluentValidation's result with one failure per failed rule, or a valid
            // result when no rule fails.
            return Validate(entity);
        }
    }
}
