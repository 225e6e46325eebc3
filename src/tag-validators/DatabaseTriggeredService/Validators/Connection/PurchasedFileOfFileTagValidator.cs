/*
 * Checks a Connection that joins a storage File (parent) to a business file (child) under the
 * Purchased-File-Of-File tag. The rules in the constructor apply only when the entity's runtime
 * type is exactly Connection. They check that both records exist, that the business file is tagged
 * as either a business file or a purchased file, and that no connection with this tag already
 * joins the pair. IsSatisfiedby runs the rules through FluentValidation's Validate.
 */
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.JamaHook;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.StorageService;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using File = Selise.Ecap.Entities.PrimaryEntities.StorageService.File;

namespace TagValidators
{
    public class PurchasedFileOfFileTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public PurchasedFileOfFileTagValidator(
            IValidationRepository validationRepository,ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Each predicate uses the two-argument Must overload and reads the IDs from the
                // whole connection rather than from the selected property value.
                RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(BeAnExistingFile)
                .WithMessage("File Must exist");

                RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(BeAnExistingBusinessFile)
                .WithMessage("BusinessFile Must exist with tag \"Business-File\"");

                RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(NotBeConnected)
                .WithMessage("Connection already exists");
            });
        }

        //file exists
        private bool BeAnExistingFile(EntityBase arg1, string arg2)
        {
            var connection = (Connection)arg1;
            // Passes if a File record exists with the parent ID; its tags are not checked.
            var businesBid = (File)validationRepository.GetFullItemById(connection.ParentEntityID, "File", typeof(File));
            return businesBid != null;
        }

        private bool BeAnExistingBusinessFile(EntityBase arg1, string arg2)
        {
            var connection = (Connection)arg1;
            var businessFile = (BusinessFile)validationRepository.GetFullItemById(connection.ChildEntityID, "BusinessFile", typeof(BusinessFile));
            // Either tag is enough, so a business file tagged only "Purchased-File" passes here. A
            // missing record or a null Tags list fails the rule.
            return businessFile != null && businessFile.Tags != null && (businessFile.Tags.Contains("Business-File") || businessFile.Tags.Contains("Purchased-File"));
        }

        //connection na thakle hobe 
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = (Connection)arg1;
            // Fails when a connection between the same parent and child already carries the
            // Purchased-File-Of-File tag, so the same link is rejected a second time.
            var result = validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName,
                connection.ParentEntityID,
                connection.ChildEntityName,
                connection.ChildEntityID,
                new string[] { "Purchased-File-Of-File" });

            return !result;
        }

        /// <summary>
        /// Returns FluentValidation's result for the constructor's rules unchanged.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
