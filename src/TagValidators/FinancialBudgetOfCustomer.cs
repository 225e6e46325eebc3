/*
 * Checks a proposed Connection that ties a Person parent to a FinancialBudget child. The
 * constructor registers six FluentValidation rules, and IsSatisfiedby applies them through
 * Validate. The rules cover a logged-in user, no existing identical connection, the exact entity
 * names, distinct IDs, and both ends existing in the validation repository.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using FluentValidation;
using Dalsalix.Ecap.Infrastructure;
namespace TagValidators
{
    public class FinancialBudgetOfCustomer : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// Gives the current security context, whose UserId is the only value read from it.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;

        public FinancialBudgetOfCustomer(IValidationRepository validationRepository,ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The cascade mode acts inside each single-Must rule only. All six rules are
            // evaluated, and each failing one adds its message key. A non-Connection entity makes
            // the casts throw.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("CONNECTION_ALREADY_EXIST");

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("PARENTNAME_OR_CHILDNAME_INVALID");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("PARENT_AND_CHILD_ID_SAME");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("CHILD_DOES_NOT_EXIST");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("PARENT_DOES_NOT_EXIST");
        }
        
        /// <summary>
        /// arg2 is the ParentEntityID picked by the rule and goes unused. A parent named "Person"
        /// with child "FinancialBudget" passes, and any other spelling or casing fails.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var i = arg1 as Connection;
            return i.ParentEntityName == "Person" && i.ChildEntityName == "FinancialBudget";
        }

        /// <summary>
        /// Passes only when the repository reports no stored connection with these four values.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var i = arg1 as Connection;
            return !validationRepository.IsConnectionExists(i.ParentEntityName, i.ParentEntityID, i.ChildEntityName,i.ChildEntityID);
        }

        /// <summary>
        /// Fails when both ends share an ID, for example parent "7" and child "7".
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var i = arg1 as Connection;
            return i.ParentEntityID != i.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var i = arg1 as Connection;
            // Looks the child up under "FinancialBudget" regardless of ChildEntityName. A null
            // result fails the rule.
            return (FinancialBudget)validationRepository.GetFullItemById(i.ChildEntityID,"FinancialBudget",typeof(FinancialBudget)) != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var i = arg1 as Connection;
            return (Person)validationRepository.GetFullItemById(i.ParentEntityID, "Person",typeof(Person))  != null;
        }

        /// <summary>
        /// Runs all registered rules and returns their combined result.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
        
    }
}
