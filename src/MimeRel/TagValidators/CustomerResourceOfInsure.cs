/*
 * Validates a Connection that would attach a CustomerResource child to an Insure parent, producing
 * a FluentValidation result whose errors are the coded strings set in the constructor. The six
 * rules check the login state, that the link is not already stored, the parent and child entity
 * names, that the IDs differ, and that the child and parent records exist. Callers go through
 * IsSatisfiedby, which hands the entity to the inherited Validate.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

// Tag Validation (attach Child to Insure):
namespace TagValidators
{
    public class CustomerResourceOfInsure : ITagSpecificValidator
    {
        /// <summary>
        /// Source for the stored-connection check and for loading records by ID.
        /// </summary>
        readonly IValidationRepository validationRepository;
        /// <summary>
        /// Gives the security context whose UserId decides the login rule.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;

        public CustomerResourceOfInsure(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            DefaultValidatorOptions.WithMessage(
                    RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser),
                "YOU_ARE_NOT_LOGGED_IN");

            // The duplicate check runs before the name check, so the repository is queried even
            // when the entity names are wrong.
            DefaultValidatorOptions.WithMessage(
                   RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist),
                "CONNECTION_ALREADY_EXIST");

            // The two-argument Must passes the root entity first and ParentEntityID second; only
            // the entity is used.
            DefaultValidatorOptions.WithMessage(
                  RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid),
                "PARENTNAME_OR_CHILDNAME_INVALID");

            DefaultValidatorOptions.WithMessage(
                 RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId),
               "PARENT_AND_CHILD_ID_SAME");

            DefaultValidatorOptions.WithMessage(
                 RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist),
               "CHILD_DOES_NOT_EXIST");

            DefaultValidatorOptions.WithMessage(
                 RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist),
               "PARENT_DOES_NOT_EXIST");

        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // For example, a parent named "Insure" with a child named "CustomerResource" passes,
            // but any other pair fails.
            return (connection.ParentEntityName == "Insure" && connection.ChildEntityName== "CustomerResource");

        }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;

            // Negated so that an existing stored pair makes the rule fail.
            return !this.validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID,
                connection.ChildEntityName, connection.ChildEntityID);

        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return (connection.ParentEntityID != connection.ChildEntityID);
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            // The rule passes when the current security context carries any non-null UserId.
            return this.siteToken.GetSecurityContext().UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The child is looked up under the "CustomerResource" name, and a null result fails
            // the rule.
            var child = (CustomerResource)this.validationRepository.GetFullItemById(connection.ChildEntityID, "CustomerResource", typeof(CustomerResource));
            return child != null;
        }
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // A missing Insure record comes back null and gives PARENT_DOES_NOT_EXIST; a returned
            // object of another type makes the cast throw.
            var parent = (Insure)this.validationRepository.GetFullItemById(connection.ParentEntityID, "Insure", typeof(Insure));
            return parent != null;
        }


        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
