/*
 * Validates a Connection between a Beneficiary parent and a ContactPerson child. The constructor
 * registers four FluentValidation rules that apply only when the model's runtime type is exactly
 * Connection. The rules check that the security context has a user id, look up the parent and
 * child through the validation repository to confirm they exist, and check that the two ids
 * differ. Each rule has one check, so every rule runs and all failures come back together in one
 * result from IsSatisfiedby.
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

    public class ContactPersonOfBeneficiary : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;

        private readonly ISimpleLogger ecapLogger;

        private readonly Selise.Ecap.Infrastructure.SecurityContext siteToken;
        /// <summary>
        /// Validate connection information by database
        /// </summary>
        /// <param name="validationRepository">Database Repository</param>
        /// <param name="ecapLogger">Logger System</param>
        /// <param name="siteToken">User Information</param>
        public ContactPersonOfBeneficiary(
            IValidationRepository validationRepository,
            ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            this.When(model => model.GetType() == typeof(Connection), () =>
            {
                // The rule selects ChildEntityID only to fit the two-argument Must overload.
                // IsLoginUser ignores both the model and that value and looks only at the user id
                // from the security context.
                this.RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(this.IsLoginUser)
                    .WithMessage("You are not LoggedIn user");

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

        /// <summary>
        /// Fails when the security context has no user id, whatever connection is being validated.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this.siteToken.UserId != null;
        }

        private bool IsParentEntityExist(EntityBase arg1)
        {
            var connection = (Connection)arg1;

            // The parent lookup is typed as Beneficiary. A null from the repository makes the rule
            // fail with the parent message.
            var parentItem = (Beneficiary)this.validationRepository.GetFullItemById(connection.ParentEntityID, "Beneficiary", typeof(Beneficiary));
            return parentItem != null;
        }

        private bool IsChildEntityExist(EntityBase arg1)
        {
            var connection = (Connection)arg1;
            // The child id is looked up as a ContactPerson, so a connection that passes needs two
            // separate repository reads.
            var parentItem = (ContactPerson)this.validationRepository.GetFullItemById(connection.ChildEntityID, "ContactPerson", typeof(ContactPerson));
            return parentItem != null;
        }
        private bool NotSameId(EntityBase arg1)
        {
            var connection = (Connection)arg1;
            return connection.ParentEntityID != connection.ChildEntityID;
        }


        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
