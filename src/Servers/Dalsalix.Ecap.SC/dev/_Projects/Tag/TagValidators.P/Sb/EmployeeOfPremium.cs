/*
 * Checks that a Connection links an existing Premium as parent to an existing Employee as child,
 * and that the two ids differ. The constructor registers a conditional FluentValidation rule
 * chain. IsSatisfiedby runs Validate on an entity, which calls the three private checks in order,
 * each reading through the validation repository or comparing ids, and stops at the first one that
 * fails.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.SB;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class EmployeeOfPremium : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;

        public EmployeeOfPremium(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            
            // The condition compares exact runtime types, so an entity whose type derives from
            // Connection skips this whole block and gets no errors from it.
            When(model => ((EntityBase)model).GetType() is { } && ((EntityBase)model).GetType() == typeof(Connection), () =>
            {
                // CascadeMode.Stop ends the chain at the first false check. For example, a missing
                // parent gives only the "Parent entity does not exist" message, and the child
                // lookup never runs.
                RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop)
                    .Must(IsParentEntityExist).WithMessage("Parent entity does not exist for this id")
                    .Must(IsChildEntityExist).WithMessage("Child entity does not exist for this id")
                    .Must(NotSameId).WithMessage("Parent and child id are same");
            });
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            var context = siteToken.GetSecurityContext();
            return context.UserId != null;
        }

        private bool IsParentEntityExist(EntityBase arg1)
        {
            var claim = (Connection)arg1;
            // Asks the repository for the parent id as a "Premium" item; a null result or an
            // object of any other type fails the is-pattern and returns false.
            return validationRepository.GetFullItemById(claim.ParentEntityID, "Premium", typeof(Dalsalix.Ecap.Entities.PrimaryEntities.SB.Premium)) is Dalsalix.Ecap.Entities.PrimaryEntities.SB.Premium;
        }
        
        private bool IsChildEntityExist(EntityBase arg1)
        {
            var claim = (Connection)arg1;
            return validationRepository.GetFullItemById(claim.ChildEntityID, "Employee", typeof(Dalsalix.Ecap.Entities.PrimaryEntities.SB.Employee)) is Dalsalix.Ecap.Entities.PrimaryEntities.SB.Employee;
        }
        
        private bool NotSameId(EntityBase arg1)
        {
            var claim = (Connection)arg1;
            return claim.ParentEntityID != claim.ChildEntityID;
        }

        /// <summary>
        /// Returns FluentValidation's result, whose IsValid is false once any message above has
        /// been added.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
