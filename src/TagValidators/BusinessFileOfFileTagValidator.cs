/*
 * Checks a Connection before it is accepted as a link from a File (parent) to a tagged
 * BusinessFile (child) under the "Business-File-Of-File" tag. The constructor registers three
 * rules inside a When block that fires only when the entity's runtime type is exactly Connection,
 * so subclasses and other entities get no rules and validate with no errors. Each rule's predicate
 * reads the connection back from the root object and queries the validation repository.
 * IsSatisfiedby is the entry point that runs them.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.StorageService;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class BusinessFileOfFileTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;

        private readonly ISecurityContextProvider siteToken;

        public BusinessFileOfFileTagValidator(
            IValidationRepository validationRepository,
            ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;


            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Must hands each predicate the whole entity and the selected ID, but the
                // predicates read IDs from the entity, so the second argument is not consulted.
                // Cascade stop only halts later checks in the same rule, and each rule here has
                // one check.
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.Stop)
                    .Must(BeAnExistingFile).WithMessage("File Must exist");
                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.Stop)
                   .Must(BeAnExistingBusinessFile).WithMessage("BusinessFile Must exist with tag \"Business-File\"");
              
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.Stop)
                    .Must(NotBeConnected).WithMessage("Connection already exists");
            });
        }

        private bool BeAnExistingFile(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return validationRepository.GetFullItemById(connection.ParentEntityID, "File",typeof(File)) != null;

        }
        private bool BeAnExistingBusinessFile(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            var businessFile = (BusinessFile)validationRepository.GetFullItemById(connection.ChildEntityID, "BusinessFile", typeof(BusinessFile));
            // A BusinessFile whose Tags is null counts as not found rather than throwing.
            return businessFile != null && businessFile.Tags != null && businessFile.Tags.Contains("Business-File");

        }
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return !validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName,
                connection.ParentEntityID,
                connection.ChildEntityName,
                connection.ChildEntityID,
                new [] { "Business-File-Of-File" }
            );
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }

    }
}
