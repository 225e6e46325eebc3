/*
 * Checks a Connection whose parent must be an Insure and whose child must be an EntityBasedChat,
 * and returns a FluentValidation result whose messages are error codes. The constructor registers
 * six rules covering login, duplicate links, the two entity names, distinct ids, and the existence
 * of the child and parent records. The rules use the injected repository and security context, and
 * IsSatisfiedby runs them through Validate.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class EntityBasedChatOfInsure : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public EntityBasedChatOfInsure(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository=validationRepository;
            this.siteToken=siteToken;

            // Each rule casts the incoming EntityBase to Connection, so the validator is meant for
            // Connection instances only.
            RuleFor<Connection>(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
           .Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");

            // The failure is attached to ParentEntityID, although the check compares the whole
            // link.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
          .Must(IsConnectionAlreadyExist).WithMessage("CONNECTION_ALREADY_EXIST");

            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
        .Must(IsParentChildNameValid).WithMessage("PARENTNAME_OR_CHILDNAME_INVALID");

            RuleFor<Connection>(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
          .Must(NotSameId).WithMessage("PARENT_AND_CHILD_ID_SAME");

            RuleFor<Connection>(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
           .Must(ChildExist).WithMessage("CHILD_DOES_NOT_EXIST");

            RuleFor<Connection>(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
           .Must(ParentExist).WithMessage("PARENT_DOES_NOT_EXIST");
        }

        /// <summary>
        /// Example: parent "Insure" with child "EntityBasedChat" passes, while parent "FixedAsset"
        /// or any other child name fails; both comparisons are exact and case-sensitive.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = (arg1 as Connection);
            return connection.ParentEntityName=="Insure" && connection.ChildEntityName=="EntityBasedChat";
        }    

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = (arg1 as Connection);
            // Negated so that the rule passes only while the repository has no link with these
            // four key values, and a repeated request fails with CONNECTION_ALREADY_EXIST.
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID,connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = (arg1 as Connection);
            // Example: parent id 9 with child id 9 fails, so an entity cannot be linked to itself.
            return connection.ParentEntityID!=connection.ChildEntityID;
        }        

        private bool IsLoginUser(EntityBase arg1)
        {           
            // A context without a user id means no logged-in user, and the rule fails.
            return siteToken.GetSecurityContext().UserId!=null;
        }
        private bool ChildExist(EntityBase arg1)
        {
            var notification = (arg1 as Connection);

            // Loads the child by id as an EntityBasedChat; a null result means it was not found.
            var entityBasedChat = (EntityBasedChat)validationRepository.GetFullItemById(notification.ChildEntityID,"EntityBasedChat", typeof(EntityBasedChat));           

            return entityBasedChat != null;
        }
        private bool ParentExist(EntityBase arg1)
        {
            var notification = (arg1 as Connection);

            // Loads the parent by id as an Insure; a null result gives PARENT_DOES_NOT_EXIST.
            var insure = (Insure)validationRepository.GetFullItemById(notification.ParentEntityID,"Insure", typeof(Insure));            

            return insure != null;
        }
        /// <summary>
        /// Callers use this method to run every registered rule on one entity.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
