/*
 * Decides whether a Connection may attach a FixedAsset child to an Insure parent. The constructor
 * declares six rules in a fixed order, each backed by a private predicate that casts the entity to
 * Connection, and IsSatisfiedby hands the entity to Validate. The repository answers the duplicate
 * check and both existence lookups. The login check reads only the SecurityContext stored at
 * construction.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using System.Linq.Expressions;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Framework;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class FixedAssetOfInsure : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Supplies the UserId that the login rule tests for null.
        /// </summary>
        private readonly SecurityContext siteToken;

        /* Please do not change the below class declaration.
            * This class implem.ents interface ITagSpecificValidator, which forces this class to have one method
            * named IsSatisfiedby()
            * This will have only param from: EntityBase, Example:IsSatisfiedby(EntityBase entity)
            * The EntityBase param will be the main entity that is inserted/updated/attached with Tag
            */

        public FixedAssetOfInsure(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;


            /*
                * This method is from FluentValidation Pattern which responsible for declaring validation rules.
                * If you don't know much about FluentValidation, please read the below article:
                * https://dotnetcoretutorials.com/2020/02/10/using-fluent-validation-rules-for-business-logic-business-validation-in-net-core/
            */


            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                        .WithMessage("You are not LoggedIn user");

            // With the two-argument Must, the predicate gets the root entity plus the
            // ParentEntityID value. The string argument goes unused.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }


        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            // Role order matters, so a parent of "FixedAsset" with a child of "Insure" fails. The
            // comparison is ordinal and case-sensitive.
            return model.ParentEntityName == "Insure" && model.ChildEntityName == "FixedAsset";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            // Passes only when IsConnectionExists returns false for this exact parent and child
            // name and ID pair.
            return !validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID, model.ChildEntityName, model.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;

            // Only equal parent and child IDs fail this rule.
            return model.ParentEntityID != model.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            // Does not look at the entity, so the result depends only on the context given to the
            // constructor.
            return siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Fetches the child as a FixedAsset by ChildEntityID. A missing item comes back null
            // and fails the rule.
            var item = (Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX.FixedAsset)validationRepository.GetFullItemById(connection.ChildEntityID, "FixedAsset", typeof(Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX.FixedAsset));
            return item != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Fetches the parent by ParentEntityID under the "Insure" name, typed as Insure.
            var item = (Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX.Insure)validationRepository.GetFullItemById(connection.ParentEntityID, "Insure", typeof(Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX.Insure));
            return item != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Validate applies every registered rule to the entity and gathers each failure
            // message into the result.
            return Validate(entity);
        }
    }
}
