/*
 * Validates a Connection whose parent is an Observation and whose child is a stored File. Three
 * rules are registered in the constructor: a signed-in user, an existing Observation for
 * ParentEntityID and an existing File for ChildEntityID. IsSatisfiedby runs them through Validate;
 * entity lookups use the validation repository, and the sign-in rule uses the security-context
 * provider.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.Ecommerce;
using Dalsalix.Ecap.Entities.PrimaryEntities.Product;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entities.PrimaryEntities.General;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.Entities.PrimaryEntities.Acl;
using Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity;

namespace TagValidators
{
    public class VideoOfObservation : ITagSpecificValidator<Dalsalix.Ecap.GraphQL.Entity.Connection>
    {
        /// <summary>
        /// Used by the parent and child existence checks to fetch entities by ID, entity name and
        /// type.
        /// </summary>
        private readonly Dalsalix.Ecap.GraphQL.TagValidator.IValidationRepository _validationRepository;
        private readonly Dalsalix.Ecap.Infrastructure.ISecurityContextProvider _siteToken;
        public VideoOfObservation(Dalsalix.Ecap.GraphQL.TagValidator.IValidationRepository validationRepository,
                                           Dalsalix.Ecap.Infrastructure.ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;
            // The ChildEntityID value is not examined; the rule fails only when the security
            // context has no UserId.
            RuleFor(model => model.ChildEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");
            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.Stop)
                .Must(ParentExist).WithMessage("There is no Site Map for this parent id (VideoOfObservation)");
            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.Stop)
                .Must(ChildExist).WithMessage("There is no file for this child id (VideoOfObservation)");
        }

        bool ChildExist(EntityBase arg1)
        {
            var entity = arg1 as Dalsalix.Ecap.GraphQL.Entity.Connection;
            // A File must come back for ChildEntityID; because of the as cast, null and any other
            // type both return false. Example: a Connection pointing at an unknown file ID fails
            // here.
            return _validationRepository.GetFullItemById(entity.ChildEntityID, "File", typeof(Dalsalix.Ecap.Entities.PrimaryEntities.StorageService.File)) as Dalsalix.Ecap.Entities.PrimaryEntities.StorageService.File == null ? false : true;
        }
        bool ParentExist(EntityBase arg1)
        {
            var entity = arg1 as Dalsalix.Ecap.GraphQL.Entity.Connection;
            // Same test for the parent: an Observation must come back for ParentEntityID.
            return _validationRepository.GetFullItemById(entity.ParentEntityID, "Observation", typeof(Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity.Observation)) as Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity.Observation == null ? false : true;
        }
        bool NotSameId(EntityBase arg1)
        {
            var entity = arg1 as Dalsalix.Ecap.GraphQL.Entity.Connection;
            return entity.ParentEntityID != entity.ChildEntityID;
        }
        bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Ecap.GraphQL.Entity.Connection entity)
        {
            return Validate(entity);
        }
    }
}
