/*
 * Registers one rule on a connection's ParentEntityID at construction. The rule passes only when
 * the parent is named User and the repository reports that the same parent-child connection
 * already exists. IsSatisfiedby returns an empty result without running that rule.
 */
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Entity;
using FluentValidation;

namespace TagValidators.TagBasedValidators.PRIRERO
{
    public class SaaUserCourseConnect : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        public SaaUserCourseConnect(IValidationRepository validationRepository)
        {
            this.validationRepository = validationRepository;

            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                 .Must(IsConnectionAlreadyExist)
                 .WithMessage("No connection exist between Course and Form");

        
       }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The conditions short-circuit left to right, so the repository is queried only when
            // the parent name is exactly "User" (case-sensitive) and the IDs match.
            return connection.ParentEntityName == "User" && connection.ParentEntityID == arg2 && validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return new FluentValidation.Results.ValidationResult();
        }


    }
}
