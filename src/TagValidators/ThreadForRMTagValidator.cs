/*
 * Registers one rule for Connection entities, checked against ParentEntityID through
 * BeSatisfiedByBusiness. Every other entity type passes unchecked, and IsSatisfiedby runs the rule
 * through Validate.
 */
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.Tfi;

namespace TagValidators
{
    public class ThreadForRMTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public ThreadForRMTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The comparison is by exact type, so classes derived from Connection skip the rule.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeSatisfiedByBusiness).WithMessage("Post Must exist");
            });
        }

        /// <summary>
        /// Receives the whole entity and the ParentEntityID value. A false result reports "Post
        /// Must exist" against ParentEntityID.
        /// </summary>
        private bool BeSatisfiedByBusiness(EntityBase arg1, string arg2)
        { 
            return false;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
