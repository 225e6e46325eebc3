/*
 * Accepts a connection only if its child id resolves to a stored File, and that is its one check.
 * The rule sits inside a When that tests the exact Connection type, so other entity types,
 * subclasses included, skip it. IsSatisfiedby runs the rule through the inherited Validate.
 */
using System.Linq.Expressions;
using Selise.Ecap.GraphQL.TagValidator;
using FluentValidation;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Entities.PrimaryEntities;
using File=Selise.Ecap.Entities.PrimaryEntities.StorageService.File;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.SAA;

namespace TagValidators
{
    // Validator for ProfileImageOfCustomer
    public class ProfileImageOfCustomer : ITagSpecificValidator
    {
        
        private readonly ISecurityContextProvider siteToken;

        private readonly IValidationRepository validationRepository;
        public ProfileImageOfCustomer(IValidationRepository validationRepository, 
            ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            When(model => model.GetType() == typeof(Connection), () =>
            {
                
        // The rule selects ParentEntityID only to attach to it; its predicate reads the child id
        // from the model instead.
        DefaultValidatorExtensions.Must<EntityBase, string>(this.RuleFor(model=>((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure), this.FileExist)
            .WithMessage("File Must exist");
                
            });

          
        }
        
        private bool FileExist(EntityBase arg1, string arg2)
        {
            Connection model = arg1 as Connection;
            // The ParentEntityID in arg2 is not read, and neither the entity names nor the parent
            // id is checked; any non-null File found counts.
            return (File)validationRepository.GetFullItemById(model.ChildEntityID, "File", typeof(File)) != null;
        }

        
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
