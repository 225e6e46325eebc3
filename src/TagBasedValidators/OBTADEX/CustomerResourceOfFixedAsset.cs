/*
 * Checks a proposed Connection that links a FixedAsset parent to a CustomerResource child before
 * it is stored. The constructor registers six predicate rules on the inherited rule builder, and
 * IsSatisfiedby runs them through base.Validate, which returns the failures together. The login
 * and name checks use only the injected SecurityContext and the connection's own fields. The
 * duplicate check and the two existence checks query the IValidationRepository when validation
 * runs.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Infrastructure.Repository.Contracts;
using Dalsalix.Ecap.SimpleLogger.Contracts;
using System;
using System.Linq.Expressions;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class CustomerResourceOfFixedAsset : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        /// <summary>
        /// Rules are registered once, here. The fields must be assigned before any RuleFor call,
        /// because the predicates read them later during validation.
        /// </summary>
        public CustomerResourceOfFixedAsset(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            string noDataMessage = "Internal Error";

            try
            {
                #region Basic Rules

                // StopOnFirstFailure only acts inside one rule chain, and each chain here holds a
                // single check. So a user without a UserId still gets the other five checks
                // evaluated and reported.
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(model => IsLoginUser(model)).WithMessage("You are not LoggedIn user");
                // The rule targets ParentEntityID so the error is attached to that property. The
                // predicate's first argument is still the whole Connection, and the id value
                // arrives as the unused second argument.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");

                #endregion

            }
            catch (Exception exception)
            {
                // Rules added before the exception stay registered. The extra rule always fails,
                // so a later Validate reports "Internal Error" rather than passing with missing
                // checks.
                ecapLogger.LogError(exception.Message, exception);
                RuleFor(model => new { }).Must(x => false).WithMessage(noDataMessage).WithErrorCode(noDataMessage);
            }
        }

        /// <summary>
        /// Passes only for an exact, case-sensitive pair: parent "FixedAsset" and child
        /// "CustomerResource". The reversed pair fails.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            return connection.ParentEntityName == "FixedAsset" && connection.ChildEntityName == "CustomerResource";
        }

        /// <summary>
        /// Returns true when the repository finds no connection with the same names and both ids,
        /// so the rule fails only for a duplicate.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            return (connection.ParentEntityID != connection.ChildEntityID);
        }

        /// <summary>
        /// Ignores its argument. The result depends only on the SecurityContext supplied at
        /// construction.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return ((object)siteToken.UserId != null);
        }

        private bool ChildExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            var item = (CustomerResource)validationRepository.GetFullItemById(connection.ChildEntityID, "CustomerResource", typeof(CustomerResource));
            return item != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            var item = (FixedAsset)validationRepository.GetFullItemById(connection.ParentEntityID, "FixedAsset", typeof(FixedAsset));
            return item != null;
        }
        /// <summary>
        /// Runs every registered rule against the entity. The rule selectors cast it to Connection.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
