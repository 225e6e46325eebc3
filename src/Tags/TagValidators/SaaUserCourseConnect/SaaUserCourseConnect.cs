/*
 * Registers a rule requiring a Connection whose parent is a User and whose link is already stored
 * in the validation repository. IsSatisfiedby returns a fresh ValidationResult without calling
 * Validate.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class SaaUserCourseConnect : ITagSpecificValidator

    {
        private readonly IValidationRepository validationRepository;

        public SaaUserCourseConnect(
            IValidationRepository validationRepository

        )
        {
            this.validationRepository = validationRepository;

            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(IsConnectionAlreadyExist).WithMessage("No connection exist between Course and Form");
        }

        /// <summary>
        /// Here arg2 is the ParentEntityID the rule selected, so the equality matches the value
        /// just read. A parent name other than "User" fails at once, without a repository query.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;

            return model.ParentEntityName == "User"
                ? model.ParentEntityID == arg2 && validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID, model.ChildEntityName, model.ChildEntityID)
                : false;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)     
        { 
           return new ValidationResult();
        }
    }
}
