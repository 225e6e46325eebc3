/*
 * Checks a Connection whose child is an EntityBasedChat before it is accepted, through
 * FluentValidation rules registered in the constructor and run by IsSatisfiedby. Only the child
 * side is constrained: the parent's name is not checked and no rule looks the parent up, so any
 * parent kind passes. The repository serves the duplicate check and the child lookup, and the
 * security context supplies the user check.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLSN;
using Selise.Ecap.Entity;
using Selise.Ecap.Entity.Contracts;
using Selise.Ecap.Framework;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Infrastructure.Repository.Contracts;
using Selise.Ecap.SimpleLogger;
using Selise.Ecap.TagValidator;
using System.Linq.Expressions;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class EntityBasedChatOfEntity : ITagSpecificValidator
    {

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public EntityBasedChatOfEntity(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // Each rule holds a single condition, so StopOnFirstFailure does not stop the
            // remaining rules; all of them run and each failure adds its message.
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsChildNameValid).WithMessage("ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");

        }

        /// <summary>
        /// Requires a case-sensitive exact match on "EntityBasedChat"; the ChildEntityID value
        /// passed as the second argument is not read.
        /// </summary>
        private bool IsChildNameValid(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            return connection.ChildEntityName == "EntityBasedChat";
        }
        /// <summary>
        /// True when no connection with these four values exists yet; an identical second request
        /// fails with "Connection already exists".
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            return !this.validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);

        }
        /// <summary>
        /// Example: a parent id and child id holding the same value fail, so an entity cannot be
        /// linked to itself.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            return this.siteToken.UserId != null;
            
        }

        private bool ChildExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            // A null result from the id lookup under the "EntityBasedChat" type is read as a
            // missing child.
            EntityBasedChat entity = (EntityBasedChat)this.validationRepository.GetFullItemById(connection.ChildEntityID, "EntityBasedChat", typeof(EntityBasedChat));
            return entity != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
