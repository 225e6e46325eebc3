/*
 * Checks a Connection that links some parent entity to an EntityBasedChat child and returns a
 * FluentValidation result whose messages are error codes. The constructor registers five rules
 * that use the injected repository and security context, and IsSatisfiedby runs them through
 * Validate. Only the child's name and existence are checked, so a parent of any name that need not
 * exist is accepted.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class EntityBasedChatOfEntity : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public EntityBasedChatOfEntity(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository=validationRepository;
            this.siteToken=siteToken;

            // Every rule casts the incoming EntityBase to Connection, so this validator expects
            // Connection instances only.
            RuleFor<Connection>(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
           .Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");

            // The failure is reported against ChildEntityID, but the check reads all four key
            // fields from the whole connection.
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
          .Must(IsConnectionAlreadyExist).WithMessage("CONNECTION_ALREADY_EXIST");

            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
          .Must(IsChildNameValid).WithMessage("ChildName is invalid for this Tag");

            RuleFor<Connection>(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
          .Must(NotSameId).WithMessage("PARENT_AND_CHILD_ID_SAME");

            RuleFor<Connection>(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
           .Must(ChildExist).WithMessage("CHILD_DOES_NOT_EXIST");
        }
  /// <summary>
  /// Compares only the child name, exactly and case-sensitively; arg2, the ChildEntityID value, is
  /// ignored.
  /// </summary>
  private bool IsChildNameValid(EntityBase arg1, string arg2)
        { 
            return (arg1 as Connection).ChildEntityName=="EntityBasedChat";
        }              

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = (arg1 as Connection);
            // Passes only when no link with the same parent name and id and child name and id is
            // stored, so adding an existing chat link again fails.
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID,connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = (arg1 as Connection);
            return connection.ParentEntityID!=connection.ChildEntityID;
        }        

        private bool IsLoginUser(EntityBase arg1)
        {           
            // The context is read at each validation, so a request whose context has no user id
            // fails with YOU_ARE_NOT_LOGGED_IN.
            return siteToken.GetSecurityContext().UserId!=null;
        }
        private bool ChildExist(EntityBase arg1)
        {
            var notification = (arg1 as Connection);

            // A null result from the lookup by id and type name means no such EntityBasedChat
            // exists.
            var EntityBasedChat = (EntityBasedChat)validationRepository.GetFullItemById(notification.ChildEntityID,"EntityBasedChat", typeof(EntityBasedChat));         

            return EntityBasedChat != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
