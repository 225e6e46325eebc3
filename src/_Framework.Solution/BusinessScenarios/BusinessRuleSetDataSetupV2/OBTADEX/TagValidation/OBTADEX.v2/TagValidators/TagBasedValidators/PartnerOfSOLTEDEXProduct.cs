/*
 * Checks a Connection meant to link a SOLTEDEXProduct parent to a Partner child before it is
 * saved. The constructor registers six FluentValidation rules, and IsSatisfiedby runs them all
 * through Validate. The rules require a logged-in user in the security context, no matching stored
 * connection, the exact parent and child entity names, different parent and child ids, and a
 * stored item for each id. The rule methods share the injected repository and security context,
 * and each one treats the incoming entity as a Connection.
 */
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SAA;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Entity.FormsAndPatterns;
using Dalsalix.Ecap.Entity.SerializableClasses;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.SimpleLogger.Contracts;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class PartnerOfSOLTEDEXProduct : ITagSpecificValidator
    {
        /// <summary>
        /// Backs the duplicate check and both existence lookups, so a single validation may hit it
        /// three times.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Consulted only for UserId by the login rule.
        /// </summary>
        private readonly SecurityContext siteToken;

        public PartnerOfSOLTEDEXProduct(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Rules run in the order declared here, which fixes the order of any failure messages.
            // StopOnFirstFailure applies within a rule's own chain, and each chain has only one
            // Must, so later rules are unaffected.
            RuleFor<Connection>(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

            // Because the rule targets ParentEntityID, the predicate gets the root entity and that
            // id. The id parameter is ignored, because the check reads all four connection fields
            // from the entity.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
              .Must(IsConnectionAlreadyExist)
              .WithMessage("Connection already exists");

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
            .Must(IsParentChildNameValid)
            .WithMessage("ParentName or ChildName is invalid for this Tag");

            RuleFor<Connection>(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotSameId)
                .WithMessage("Parent and child id are same");

            RuleFor<Connection>(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist)
                .WithMessage("Child does not exist with given ChildId");

            RuleFor<Connection>(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("Parent does not exist with given ParentId");
        }

        /// <summary>
        /// Case-sensitive equality on both names, so a parent name of SoltedexProduct or a child
        /// name of partner fails. It depends on the entity being a Connection, since the as-cast
        /// result is dereferenced directly.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityName == "SOLTEDEXProduct" && connection.ChildEntityName == "Partner";
        }

        /// <summary>
        /// Returns true only when IsConnectionExists finds no connection for this parent name and
        /// id and this child name and id. Saving the same pair twice fails with the duplicate
        /// message.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName,
                connection.ChildEntityID);
        }

        /// <summary>
        /// Uses != on the two ids, so a parent id of 7 with a child id of 7 fails.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        /// <summary>
        /// The entity is not used, and the rule passes whenever the security context's UserId is
        /// non-null.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Fetches ChildEntityID as a Partner item, and a null result fails the rule. The explicit
        /// cast would throw if the repository returned another type.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var partner = (Partner)validationRepository.GetFullItemById(connection.ChildEntityID,
                "Partner",
                typeof(Partner));
            return partner != null;
        }

        /// <summary>
        /// Mirrors ChildExist but resolves ParentEntityID as a SOLTEDEXProduct item.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;

            var soltedexProduct = (SOLTEDEXProduct)validationRepository.GetFullItemById(connection.ParentEntityID,
                "SOLTEDEXProduct",
                typeof(SOLTEDEXProduct));
            return soltedexProduct != null;
        }

        /// <summary>
        /// Public entry point that applies every registered rule and returns one result listing all
        /// failures. That result is valid only when none failed.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
