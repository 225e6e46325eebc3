/*
 * Validates a Connection entity whose parent id must resolve to a Premium, using FluentValidation
 * rules registered once in the constructor. The rules apply only when the model's runtime type is
 * exactly Connection, and IsSatisfiedby is the entry point that runs them. The parent check
 * queries the validation repository, so each call can read from storage.
 */
namespace TagValidators.TagBasedValidators.SB
{
    using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SB;
    using Selise.Ecap.Entity;
    using Selise.Ecap.Infrastructure;
    using Selise.Ecap.TagValidator;
    using TagValidators.MigratedFromWorkflow;
    using FluentValidation;
    using Selise.Ecap.DAL.DataContext;
    using Selise.Ecap.SimpleLogger.Contracts;
    using Selise.Ecap.Structures.StructuredDataTypes;

    public class ConnectionOfPremium : ITagSpecificValidator
    {
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        private readonly IValidationRepository validationRepository;

        /// <summary>
        /// Validate connection information by database
        /// </summary>
        /// <param name="validationRepository">Database Repository</param>
        /// <param name="ecapLogger">Logger System</param>
        /// <param name="siteToken">User Information</param>
        public ConnectionOfPremium(
            IValidationRepository validationRepository,
            ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.siteToken        = siteToken;
            this.ecapLogger       = ecapLogger;
            this.validationRepository = validationRepository;

            // GetType() compares the exact runtime type, so a subclass of Connection gets none of
            // these rules and validates with no failures.
            this.When(model => model.GetType() == typeof(Connection), () =>
            {
                // Each RuleFor holds a single Must check, so the cascade mode does not stop later
                // rules. All rules run and their messages are collected into one result.
                this.RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(this.IsParentEntityExist)
                    .WithMessage("Parent entity does not exist for this id");

                this.RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(this.IsChildEntityExist)
                    .WithMessage("Child entity does not exist for this id");                

                this.RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(this.NotSameId)
                    .WithMessage("Parent and child id are same");
            });
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this.siteToken.UserId != null;
        }
        /// <summary>
        /// The cast holds because this rule only runs inside the When block for Connection. The
        /// parent id is looked up as a Premium, and a null result fails the rule.
        /// </summary>
        private bool IsParentEntityExist(EntityBase arg1)
        {
            var connection = (Connection)arg1;
            var parentItem = (Premium)this.validationRepository.GetFullItemById(connection.ParentEntityID, "Premium", typeof(Premium));
            return parentItem != null;
        }
        private bool IsChildEntityExist(EntityBase arg1)
        {
            return true;
        }
        /// <summary>
        /// Example: a connection whose parent and child ids hold the same value fails with "Parent
        /// and child id are same".
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var connection = (Connection)arg1;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        /// <summary>
        /// Returns the result of all constructor rules. A non-Connection entity matches no rule and
        /// gets a result with no failures.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
