/*
 * Validates a Connection from an audio file to a business file before it is saved. The constructor
 * registers four rules, and they apply only when the entity's runtime type is exactly Connection.
 * Two rules load the parent File and the child BusinessFile through the validation repository and
 * check their tags. One checks the tags on the connection itself, and one asks the repository
 * whether a tagged connection already exists. IsSatisfiedby runs all of them and returns the
 * collected result.
 */
using FluentValidation;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using System.Linq;
using File = Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService.File;

namespace TagValidators.TagBasedValidators.Prineria
{
    public class AudioConnectorTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public AudioConnectorTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // This is an exact type comparison, so a subclass of Connection, or any other entity,
            // skips every rule and comes back valid with no errors.
            this.When(model => model.GetType() == typeof(Selise.Ecap.Entity.Connection), () =>
            {
                // Each chain holds a single Must, so StopOnFirstFailure does not stop the later
                // rules. All four run, and each failure adds its own message.
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingFile)
                    .WithMessage("File Must exist with \"Audio\" Tag");
                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingBusinessFile)
                    .WithMessage("BusinessFile Must exist with tag \"Business-File\"");
                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(HaveCorrespondingTags)
                    .WithMessage("Connection should contain \"Business-File\" or \"Purchased-File-Of-File\" Tag");
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(NotBeConnected)
                    .WithMessage("Connection already exists");
            });
        }
        /// <summary>
        /// Reads the tags stored on the connection, not on either linked entity. A null connection
        /// or null Tags fails, and either of the two tag strings is enough to pass.
        /// </summary>
        private bool HaveCorrespondingTags(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            return connection != null && connection.Tags != null && (
                    connection.Tags.Contains(@"Business-File-Of-File")
                 || connection.Tags.Contains(@"Purchased-File-Of-File")
                );
        }
        /// <summary>
        /// Loads the parent by ParentEntityID under the name File. It passes only if the item
        /// exists and its tags include "Is-An-Audio", so a file without that tag fails the same way
        /// as a missing file.
        /// </summary>
        private bool BeAnExistingFile(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            File _file = (File)this.validationRepository.GetFullItemById(connection.ParentEntityID, @"File", typeof(File));
            return _file != null && _file.Tags != null && _file.Tags.Contains(@"Is-An-Audio");
        }
        /// <summary>
        /// Loads the child by ChildEntityID under the name BusinessFile. It passes only if the item
        /// exists and carries the "Business-File" tag.
        /// </summary>
        private bool BeAnExistingBusinessFile(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            BusinessFile _businessFile = (BusinessFile)this.validationRepository.GetFullItemById(connection.ChildEntityID, @"BusinessFile", typeof(BusinessFile));
            return _businessFile != null && _businessFile.Tags != null && _businessFile.Tags.Contains(@"Business-File");
        }
        /// <summary>
        /// Passes when the repository reports no connection between this parent and child, matched
        /// by both entity names and IDs, that carries the "Business-File-Of-File" tag. An existing
        /// link with other tags does not block it.
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            return !this.validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID,
                @"Business-File-Of-File"
            );
        }
        /// <summary>
        /// Entry point for callers. It runs the rules registered in the constructor against the
        /// entity and returns every failure they produced.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
