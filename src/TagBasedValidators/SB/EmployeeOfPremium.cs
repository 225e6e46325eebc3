/*
 * Checks a link record that ties a Premium parent to an Employee child. The constructor registers
 * three rules that apply only when the entity's exact runtime type is Connection, and
 * IsSatisfiedby runs them through Validate. Each rule is its own chain, so one record can fail the
 * parent, child and identity checks together and collect all three messages, while any other
 * entity type comes back with no errors.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SB;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
namespace TagValidators.TagBasedValidators.SB
{
    public class EmployeeOfPremium : ITagSpecificValidator
    {
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        private readonly IValidationRepository validationRepository;
        public EmployeeOfPremium(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // This compares GetType for equality instead of using an "is" check, so an instance of
            // a class derived from Connection skips every rule and validates as a success.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // The whole record is the rule's subject, not one property, so each Must predicate
                // can read both IDs. StopOnFirstFailure matters little here because each chain
                // holds a single Must.
                RuleFor(model =>
                        (Dalsalix.Ecap.Entity.Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsParentEntityExist).WithMessage("Parent entity does not exist for this id");
                RuleFor(model =>
                        (Dalsalix.Ecap.Entity.Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsChildEntityExist).WithMessage("Child entity does not exist for this id");
                   RuleFor(model =>
                        (Dalsalix.Ecap.Entity.Connection)model)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(NotSameId).WithMessage("Parent and child id are same");
            });
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        /// <summary>
        /// A null from the repository means the ParentEntityID was not found under the Premium key,
        /// and the rule fails. A non-null item of another type would throw at the direct cast
        /// instead of returning false.
        /// </summary>
        private bool IsParentEntityExist(EntityBase arg1)
        {
            var recod = arg1 as Connection;
            var r = (Premium)validationRepository.GetFullItemById(recod.ParentEntityID, "Premium", typeof(Premium));
            return r != null;
        }
        /// <summary>
        /// This mirrors the parent check but looks up ChildEntityID under the Employee key.
        /// </summary>
        private bool IsChildEntityExist(EntityBase arg1)
        {
            var recod = arg1 as Dalsalix.Ecap.Entity.Connection;
            var r = (Employee)validationRepository.GetFullItemById(recod.ChildEntityID, "Employee", typeof(Employee));
            return r != null;
        }
        /// <summary>
        /// This fails when both IDs are equal, so a link cannot join an entity to itself. It still
        /// runs when either existence rule has already failed.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var recod = arg1 as Connection;
            return recod.ParentEntityID != recod.ChildEntityID;
        }
        /// <summary>
        /// This is the entry point for callers. It returns FluentValidation's result, whose IsValid
        /// is true only when no registered rule added an error.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
