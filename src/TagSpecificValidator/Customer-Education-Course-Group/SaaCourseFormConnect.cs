/*
 * Accepts a Connection only when its parent is named Course and the repository already holds a
 * connection with the same parent and child names and ids. The constructor registers this single
 * rule, and IsSatisfiedby runs it through the inherited Validate.
 */
using System.Linq.Expressions;
using Selise.Ecap.GraphQL.TagValidator;
using FluentValidation;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.Infrastructure;
using File=Selise.Ecap.Entities.PrimaryEntities.StorageService.File;
using FluentValidation.Results;

namespace TagValidators
{
    // Validator for SaaCourseFormConnect
    // Target flow: Course -> Connection -> Form
    public class SaaCourseFormConnect : ITagSpecificValidator
    {
        
        private readonly IValidationRepository validationRepository;
        public SaaCourseFormConnect(IValidationRepository validationRepository)
        {
            this.validationRepository = validationRepository;
            DefaultValidatorExtensions.Must<EntityBase, string>(this.RuleFor(model=>((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure), this.IsConnectionAlreadyExist)
            .WithMessage("No connection exist between Course and Form");
        }
        
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            
            var model = arg1 as Connection;
            // arg2 is the ParentEntityID that the rule selected, so that comparison matches the
            // value against itself. "Course" is matched case-sensitively, and the child name goes
            // to the repository as given.
            return model.ParentEntityName == "Course" && model.ParentEntityID == arg2 && validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID, model.ChildEntityName, model.ChildEntityID);
        }
        
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            
            var validationResult = this.Validate(entity);
            
            return validationResult;
        }
    }
}
