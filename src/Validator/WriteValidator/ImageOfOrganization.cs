/*
 * Validates a Connection that attaches an image File to an organization, which is stored as a
 * Client. The constructor registers a login check and two lookups: ParentEntityID must name a
 * stored Client, and ChildEntityID must name a stored File. IsSatisfiedby runs every registered
 * chain through Validate. The chains are independent, so one failure does not stop the others from
 * running or reporting.
 */
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.Entities.PrimaryEntities.StorageService;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using MongoDB.Driver;
using MongoDB.Bson;
using System.Web;
using FluentValidation;
using FluentValidation.Results;
using Microsoft.Extensions.Logging;

namespace TagValidators
{
    public class ImageOfOrganization : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public ImageOfOrganization(IValidationRepository validationRepository,
            ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // This rule is attached to ChildEntityID, but the property's value plays no part in
            // the check.
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
           .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no organization for this parent id (ImageOfOrganization)");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no image for this child id (ImageOfOrganization)");
            
        }

        private bool ParentExist(EntityBase arg1)
        {
            var image = arg1 as Connection;
            // The parent is looked up in the Client collection with the Client type. A missing
            // item and an item of another type both give false.
            var isExist = validationRepository.GetFullItemById(image.ParentEntityID, "Client", typeof(Client)) as Client;
            if (isExist == null)
                return false;
            return true;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var image = arg1 as Connection;
            var isExist = validationRepository.GetFullItemById(image.ChildEntityID, "File", typeof(File)) as File;
            if (isExist == null)
                return false;
            return true;
        }

        /// <summary>
        /// Returns true when the parent and child IDs differ. For example, parent "A" with child
        /// "A" gives false, while parent "A" with child "B" gives true.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var image = arg1 as Connection;
            bool result = image.ParentEntityID != image.ChildEntityID;
            return result;
        }

        /// <summary>
        /// Checks only that the security context has a UserId; neither argument is read.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this.siteToken.GetSecurityContext().UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }

    }
}
