/*
 * Validates a proposed connection that links an Investment parent to a ProductCard child before it
 * is accepted. The constructor registers six FluentValidation rules, and IsSatisfiedby runs them
 * against an entity and returns the combined result. Each rule casts the entity to Connection and
 * passes only when its predicate returns true. The repository answers the existence questions, and
 * the security context supplies the current user.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities;
using Dalsalix.Ecap.Framework.AppSuite.Model;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators
{
    public class ProductCardOfExternalInvestment : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly SecurityContext siteToken;


        public ProductCardOfExternalInvestment(IValidationRepository validationRepository, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;



            // Each rule is its own chain with a single Must, so stopping on the first failure does
            // not stop later rules from running, and several messages can come back together.
            RuleFor(model => ((Connection)model)).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => ((Connection)model)).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => ((Connection)model)).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => ((Connection)model)).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }


        /// <summary>
        /// Receives the whole entity and the selected ParentEntityID, which is not used; the names
        /// must match exactly, so "investment" in lower case fails.
        /// </summary>
        private bool IsParentChildNameValid(IEntity arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return (connection.ParentEntityName == "Investment" && connection.ChildEntityName == "ProductCard");
        }

        /// <summary>
        /// Passes when the repository reports no existing link with the same two names and two ids,
        /// so a duplicate yields "Connection already exists".
        /// </summary>
        private bool IsConnectionAlreadyExist(IEntity arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return (!validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID));
        }

        private bool NotSameId(IEntity arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        private bool IsLoginUser(IEntity arg1)
        {
            // Only the presence of a user id is checked; the entity itself is ignored.
            return this.siteToken.UserId != null;
        }
        private bool ChildExist(IEntity arg1)
        {
            var connection = arg1 as Connection;
            // A null lookup means there is no ProductCard with that id, which fails the rule.
            var riskElement = (ProductCard)this.validationRepository.GetFullItemById(connection.ChildEntityID, "ProductCard", typeof(ProductCard));
            return riskElement != null;


        }

        private bool ParentExist(IEntity arg1)

        {
            var connection = arg1 as Connection;
            var investment = (Investment)this.validationRepository.GetFullItemById(connection.ParentEntityID, "Investment", typeof(Investment));
            return investment != null;

        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(IEntity entity)
        {
            // Validate runs every rule registered in the constructor against the entity.
            return Validate(entity);
        }
    }
}
