/*
 * Checks a Connection entity before it is accepted. The parent must be a stored File tagged
 * "Is-An-Audio", and the child must be a stored BusinessFile tagged "Business-File". The
 * connection must itself carry one of two tags, and no connection with the "Business-File-Of-File"
 * tag may already link the same parent and child. Lookups and the duplicate check go through the
 * injected validation repository, and IsSatisfiedby runs the rules registered in the constructor
 * through Validate.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.StorageService;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class AudioConnectorTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public AudioConnectorTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // Rules apply only when the runtime type is exactly Connection, not a subtype; the
            // casts in each rule and predicate rely on this guard.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(BeAnExistingFile).WithMessage("File Must exist with \"Audio\" Tag");
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.Stop).Must(BeAnExistingBusinessFile).WithMessage("BusinessFile Must exist with tag \"Business-File\"");
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.Stop).Must(HaveCorrespondingTags).WithMessage("Connection should contain \"Business-File\" or \"Purchased-File-Of-File\" Tag");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(NotBeConnected).WithMessage("Connection already exists");
            }
            );
        }
        /// <summary>
        /// Each predicate receives the whole entity plus the selected property value, ignores that
        /// value, and reads what it needs off the entity. A null Tags list fails rather than
        /// throws.
        /// </summary>
        private bool HaveCorrespondingTags(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return connection != null &&
                connection.Tags != null &&
                (connection.Tags.Contains("Business-File-Of-File") || connection.Tags.Contains("Purchased-File-Of-File"));
        }
        private bool BeAnExistingFile(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // A null result or a null tag list fails the rule instead of throwing.
            var file = (File)validationRepository.GetFullItemById((string)connection.ParentEntityID, "File", typeof(File));
            return file != null && file.Tags != null && file.Tags.Contains("Is-An-Audio");
        }
        private bool BeAnExistingBusinessFile(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            var file = (BusinessFile)validationRepository.GetFullItemById((string)connection.ChildEntityID, "BusinessFile", typeof(BusinessFile));
            return file != null && file.Tags != null && file.Tags.Contains("Business-File");
        }
        /// <summary>
        /// An existing connection counts as a duplicate only if it carries the
        /// "Business-File-Of-File" tag and matches both entity names and both ids.
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return !validationRepository
                    .IsConnectionWithTagsExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID,
                        new[] { "Business-File-Of-File" });
        }
        /// <summary>
        /// Callers read IsValid and the failure messages of the four rules from the returned
        /// result.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
