/*
 * Validates a request to connect a parent Loan to a child FixedAsset and returns a
 * FluentValidation result that collects every failed check. Six rules are registered in the
 * constructor: the caller is signed in, the link is not already stored, the names are exactly
 * "Loan" and "FixedAsset", the two ids differ, the child FixedAsset exists and the parent Loan
 * exists. Each rule delegates to a private predicate that reads the stored repository or security
 * context. IsSatisfiedby is the entry point and runs them all through the base Validate.
 */
using Selise.Ecap.TagValidator;
using Selise.Ecap.Infrastructure.Server;
using Selise.Ecap.Framework.Applications.Messaging;
using Selise.Ecap.Infrastructure.Server.Messaging;
using Selise.Ecap.Entity;
using Selise.Ecap.Entity.MessageContracts;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Framework.Services.JsonParser;
using FluentValidation;
using Selise.Ecap.Entity.Tags;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLSN;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class FixedAssetOfLoan : ITagSpecificValidator
    {
        /// <summary>
        /// Answers both the duplicate-link query and the Loan and FixedAsset record lookups.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public FixedAssetOfLoan(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The cascade setting applies within a rule, and each rule holds one predicate. Later
            // rules therefore still run after a failure here, and one result can hold several
            // messages. The cast requires the entity to be a Connection, or it throws
            // InvalidCastException.
            DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser), "You are not LoggedIn user");

            DefaultValidatorOptions.WithMessage(RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist), "Connection already exists");

            DefaultValidatorOptions.WithMessage(RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid), "ParentName or ChildName is invalid for this Tag");

            DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId), "Parent and child id are same");

            DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist), "Child does not exist with given ChildId");

            DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist), "Parent does not exist with given ParentId");
        }

        /// <summary>
        /// The order matters: Parent "Loan" with Child "FixedAsset" passes, and the reversed pair
        /// fails. The comparison is case-sensitive, so "loan" also fails. Only arg1 is read; arg2
        /// is the selected ParentEntityID.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var conn = arg1 as Connection;
            return conn.ParentEntityName == "Loan" && conn.ChildEntityName == "FixedAsset";
        }

        /// <summary>
        /// Returns true when no matching connection exists, so the "Connection already exists"
        /// message appears only when the repository reports this exact name and id pair as already
        /// linked.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var conn = arg1 as Connection;
            return !validationRepository.IsConnectionExists(conn.ParentEntityName, conn.ParentEntityID, conn.ChildEntityName, conn.ChildEntityID);
        }

        /// <summary>
        /// Fails when both ids are the same string, for example "L7" and "L7".
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var conn = arg1 as Connection;
            return conn.ParentEntityID != conn.ChildEntityID;
        }

        /// <summary>
        /// Does not read the entity; it passes when the security context has a non-null UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Fetches the child id from the FixedAsset store as a FixedAsset. A null return means the
        /// id does not exist, and the rule fails.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var conn = arg1 as Connection;
            var childdata = (FixedAsset)validationRepository.GetFullItemById(conn.ChildEntityID, "FixedAsset", typeof(FixedAsset));
            return childdata != null;
        }

        /// <summary>
        /// Does the same lookup for the parent id against the Loan store; a null return fails the
        /// rule.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var conn = arg1 as Connection;
            var parentdata = (Loan)validationRepository.GetFullItemById(conn.ParentEntityID, "Loan", typeof(Loan));
            return parentdata != null;
        }

        /// <summary>
        /// Runs every rule registered in the constructor and returns the aggregated errors for the
        /// caller to inspect.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
