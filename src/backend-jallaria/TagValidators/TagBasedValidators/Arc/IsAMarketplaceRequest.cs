/*
 * Validates MarketplaceRequest entities. The constructor keeps the repository and the security
 * context provider and opens a conditional rule block. IsSatisfiedby returns what Validate
 * produces from those rules.
 */
using MongoDB.Bson;
using FluentValidation;
using FluentValidation.Validators;
using MongoDB.Driver;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.Entities.PrimaryEntities.Arc.ArcMarketplace;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.SC.Hr.ToolKit.Models;
using Selise.Ecap.SC.PPM.ToolKit.Constants.Common;


namespace TagValidators.TagBasedValidators.Arc
{
    public class IsAMarketplaceRequest : ITagSpecificValidator<MarketplaceRequest>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsAMarketplaceRequest(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // An exact GetType match keeps derived types out of this block, which is empty and
            // adds no rules.
            When(model => model.GetType() == typeof(MarketplaceRequest), () =>
            {
                //Used For Add Rule
            });

        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(MarketplaceRequest entity)
        {
            return Validate(entity);
        }
        /// <summary>
        /// Ignores its arguments and is true when the security context holds a non-null UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
    }
}
