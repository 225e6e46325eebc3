/*
 * Validates a request to link a Person parent to a TradeLicence child through a Connection entity.
 * The constructor registers six rules, each with its own error code, and IsSatisfiedby runs them
 * against the incoming entity. The connection passes only if a user is logged in, no identical
 * connection exists, the entity names match exactly, the parent and child IDs differ, and both
 * records can be loaded. The incoming entity must be a Connection, because every rule casts it to
 * one.
 */
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.Framework;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System;

namespace TagValidators
{
    public class TradeLicenceOfCustomer : ITagSpecificValidator
    {
        /// <summary>
        /// Used both for the duplicate-connection lookup and for loading the parent and child
        /// records to prove they exist.
        /// </summary>
        private readonly IValidationRepository validationRepository;

        private readonly ISecurityContextProvider siteToken;

        public TradeLicenceOfCustomer(IValidationRepository validationRepository,
                                                                              ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // Each rule holds a single check, so the message code shows which check rejected the
            // connection.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");
            // The selected ParentEntityID arrives as the check's second argument, but the check
            // reads every field from the Connection itself.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(IsConnectionAlreadyExist).WithMessage("CONNECTION_ALREADY_EXIST");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Stop).Must(IsParentChildNameValid).WithMessage("PARENTNAME_OR_CHILDNAME_INVALID");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop).Must(NotSameId).WithMessage("PARENT_AND_CHILD_ID_SAME");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop).Must(ChildExist).WithMessage("CHILD_DOES_NOT_EXIST");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop).Must(ParentExist).WithMessage("PARENT_DOES_NOT_EXIST");
        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            Boolean status = false;

            // The comparison is case-sensitive, so a ParentEntityName of "person" fails.
            if (model.ParentEntityName == "Person" && model.ChildEntityName == "TradeLicence")
                status = true;

            return status;

        }
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            // The result is negated, so the rule passes only when the repository finds no
            // connection with the same names and IDs.
            return !validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID, model.ChildEntityName, model.ChildEntityID);
        }
        private bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return model.ParentEntityID != model.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        private bool ChildExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // The loaded item must really be a TradeLicence; a null result or an item of another
            // type fails.
            return validationRepository.GetFullItemById(model.ChildEntityID, "TradeLicence",
                    typeof(TradeLicence)) is TradeLicence;
        }
        private bool ParentExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return validationRepository.GetFullItemById(model.ParentEntityID, "Person",
                    typeof(Person)) is Person;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
