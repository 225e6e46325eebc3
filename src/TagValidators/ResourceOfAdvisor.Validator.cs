/*
 * Validates a request to link a Person parent to a File child through a Connection entity. Six
 * rules set up in the constructor check, in order: that the caller has a user id, that the link is
 * not already stored, that the names are exactly Person and File, that the ids differ, that the
 * File exists and that the Person exists. The repository and security context provider are
 * injected once and shared by every check. IsSatisfiedby returns the combined ValidationResult,
 * one message code per failed rule.
 */
using FluentValidation;
using FluentValidation.Results;
using GraphQLEntity = Selise.Ecap.GraphQL.Entity;
using TagValidator = Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using System.Security.Claims;
using MongoDB.Driver.Linq;
using MongoDB.Driver;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;

namespace TagValidators
{
    public class ResourceOfAdvisor : TagValidator.ITagSpecificValidator    {
        private readonly TagValidator.IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public ResourceOfAdvisor(TagValidator.IValidationRepository validationRepository,ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // Each rule has only one Must, so CascadeMode.Stop does not keep the later rules from
            // running after this one fails.
            RuleFor(model => (Selise.Ecap.GraphQL.Entity.Connection)model).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");        
            // The two-argument Must form hands over the model and ParentEntityID, and the checks
            // read the model only.
            RuleFor(model => ((GraphQLEntity.Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(IsConnectionAlreadyExist).WithMessage("CONNECTION_ALREADY_EXIST");        
            RuleFor(model => ((GraphQLEntity.Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(IsParentChildNameValid).WithMessage("PARENTNAME_OR_CHILDNAME_INVALID");        
            RuleFor(model => (Selise.Ecap.GraphQL.Entity.Connection)model).Cascade(CascadeMode.Stop).Must(NotSameId).WithMessage("PARENT_AND_CHILD_ID_SAME");        
            RuleFor(model => (Selise.Ecap.GraphQL.Entity.Connection)model).Cascade(CascadeMode.Stop).Must(ChildExist).WithMessage("CHILD_DOES_NOT_EXIST");        
            RuleFor(model => (Selise.Ecap.GraphQL.Entity.Connection)model).Cascade(CascadeMode.Stop).Must(ParentExist).WithMessage("PARENT_DOES_NOT_EXIST");        
        }

        private bool IsParentChildNameValid(GraphQLEntity.EntityBase arg1, string arg2)
        {
            var entity = arg1 as Selise.Ecap.GraphQL.Entity.Connection;
            // The check needs Person as parent and File as child, matched exactly. Swapping them,
            // or any other pair, fails with PARENTNAME_OR_CHILDNAME_INVALID.
            return entity.ParentEntityName == "Person" && entity.ChildEntityName == "File";
        }

        private bool IsConnectionAlreadyExist(GraphQLEntity.EntityBase arg1, string arg2)
        {
            var entity = arg1 as Selise.Ecap.GraphQL.Entity.Connection;
            // It returns true only when the repository finds no connection with the same names and
            // ids, which rejects duplicate links.
            return !validationRepository.IsConnectionExists(entity.ParentEntityName, entity.ParentEntityID, entity.ChildEntityName, entity.ChildEntityID);
        }
        private bool NotSameId(GraphQLEntity.EntityBase arg1)
        {
            var entity = arg1 as Selise.Ecap.GraphQL.Entity.Connection;
            // The rule fails when both ids are equal, for example a Person and a File both given
            // the id "a1".
            return entity.ParentEntityID != entity.ChildEntityID;
        }
        private bool IsLoginUser(GraphQLEntity.EntityBase arg1)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        private bool ChildExist(GraphQLEntity.EntityBase arg1)
        {
            var entity = arg1 as Selise.Ecap.GraphQL.Entity.Connection;
            // The child id is looked up as a File, and a null result means it is missing.
            var childEntity = validationRepository.GetFullItemById<Selise.Ecap.Entities.PrimaryEntities.StorageService.File>(entity.ChildEntityID, "File");
            return childEntity != null;
        }
        private bool ParentExist(GraphQLEntity.EntityBase arg1)
        {
            var entity = arg1 as Selise.Ecap.GraphQL.Entity.Connection;
            var parentEntity = validationRepository.GetFullItemById<Person>(entity.ParentEntityID, "Person");
            return parentEntity != null;
        }
        public override ValidationResult IsSatisfiedby(GraphQLEntity.EntityBase entity)
        {
            // Runs every registered rule against the entity and returns all failures together.
            return Validate(entity);
        }
    }
}
