/*
 * ThreadForRMTagValidator rejects every entity whose runtime type is exactly Connection with the
 * message "Post Must exist", because its only rule's predicate returns false. Other entity types
 * get no rules and pass. No repository or security lookups are made.
 */
using FluentValidation;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators
{
    public class ThreadForRMTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public ThreadForRMTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(Connection),
                () =>
                {
                    RuleFor(model => (model as Connection).ParentEntityID)
                            .Cascade(CascadeMode.StopOnFirstFailure)
                            .Must(BeSatisfiedByBusiness)
                            .WithMessage("Post Must exist");
                });
        }
        /// <summary>
        /// Returns false regardless of input, so the attached rule fails for each Connection.
        /// </summary>
        private bool BeSatisfiedByBusiness(EntityBase arg1, string arg2)
        {
            return false;
        }
        /// <summary>
        /// Runs the registered rules: a Connection yields one failure, and any other entity yields
        /// an empty result.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
