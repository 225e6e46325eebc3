/*
 * Validates a Connection whose parent must be a converted audio file and whose child must be a
 * wave graph file, and rejects a link that already carries the same tag. The constructor registers
 * three rules that run only when the entity's runtime type is exactly Connection. Each rule casts
 * the entity back to Connection and looks up the linked files or connections through the
 * validation repository. IsSatisfiedby runs the rules through FluentValidation and returns every
 * failure found.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.StorageService;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System;
using System.Linq;
using System.Net.Mail;

namespace TagValidators
{
    public class WaveGraphFixedOfConvAudioFileTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public WaveGraphFixedOfConvAudioFileTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The type test is an exact match, so a subclass of Connection skips all three rules
            // and passes with no errors.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Each RuleFor has a single Must, so the cascade setting has nothing to stop here;
                // the three rules are evaluated independently and each failure adds its own
                // message.
                RuleFor(c => ((Connection)c).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(ConvertedAudioFileExists)
                .WithMessage("Converted File Must exist");

                RuleFor(c => ((Connection)c).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(FixedWaveGraphFileExists)
                .WithMessage("Fixed wave graph  File Must exist");

                RuleFor(c => ((Connection)c).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(NotBeConnected)
                .WithMessage("Connection for dynamic wave graph  already exists");
            });
        }
        private bool ConvertedAudioFileExists(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;

            // A missing parent file comes back as null, and the null check in the return line
            // turns that into a rule failure.
            File convertedFile = (File)validationRepository.GetFullItemById(connection.ParentEntityID, "File", typeof(File));

            // Both tags must be present: a file tagged "Is-An-Audio" without "File" fails.
            return convertedFile != null && convertedFile.Tags.Contains("File") && convertedFile.Tags.Contains("Is-An-Audio");
        }

        private bool FixedWaveGraphFileExists(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;

            File wavgraphdaFile = (File)validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));

            // Only the "Is-A-Wave-Graph" tag is checked on the child; unlike the parent check, no
            // "File" tag is required.
            return wavgraphdaFile != null && wavgraphdaFile.Tags.Contains("Is-A-Wave-Graph");
        }
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            // Passes only when the repository finds no connection tagged
            // "WG-Fixed-Of-Conv-Audio-File" between this exact parent and child.
            return !validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID, new string[] { "WG-Fixed-Of-Conv-Audio-File" });
        }
        /// <summary>
        /// Requires both files to exist and both to be created by the current user; a missing
        /// parent returns false directly, and a missing child makes the &amp;&amp; chain false.
        /// </summary>
        private bool CreatedByLoggedInUser(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            File parentFile = (File)validationRepository.GetFullItemById(connection.ParentEntityID, "File", typeof(File));
            File childFile = (File)validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));
            if (parentFile != null)
            {
                return parentFile.CreatedBy == siteToken.GetSecurityContext().UserId && childFile != null && childFile.CreatedBy == siteToken.GetSecurityContext().UserId;
            }           
            return false;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

    }
}
