/*
 * Guards creation of a Connection from a Retirement parent to an EntityBasedChat child. The
 * constructor wires six predicate rules into the FluentValidation base, and IsSatisfiedby invokes
 * them by calling Validate on the entity. Three predicates query the repository, once for an
 * existing link and once each for the parent and child records. The rest check login state, the
 * fixed entity names and that the IDs differ.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;

using Dalsalix.Ecap.Entity; 
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class EntityBasedChatOfRetirement : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public EntityBasedChatOfRetirement(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Cascade is set per rule, and each rule holds a single Must, so the setting never
            // cuts a chain short here.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            // The selector picks ParentEntityID, but the name check reads ParentEntityName and
            // ChildEntityName from the model passed as the first argument.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
           RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        } 

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            // Both comparisons are exact and case-sensitive: "Retirement" parent,
            // "EntityBasedChat" child.
            return connection.ParentEntityName == "Retirement" && connection.ChildEntityName == "EntityBasedChat";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        { 
            Connection connection = arg1 as Connection;

            // True when IsConnectionExists finds nothing for this name and ID combination, so a
            // repeat request fails with "Connection already exists".
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID,connection.ChildEntityName, connection.ChildEntityID);
        }
        private bool NotSameId(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;

            return connection.ParentEntityID != connection.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1)
        {
          return  (siteToken.UserId)!=null;
        }

        private bool ChildExist(EntityBase arg1)
        { 
            Connection connection = arg1 as Connection;
            // Fetches the child as an EntityBasedChat by ChildEntityID; null from the repository
            // means the record is missing.
            EntityBasedChat entity = (EntityBasedChat)validationRepository.GetFullItemById(connection.ChildEntityID, "EntityBasedChat",typeof(EntityBasedChat));
            return entity != null;
        }

        private bool ParentExist(EntityBase arg1)
        { 
            Connection connection = arg1 as Connection;
            // Mirrors the child check using ParentEntityID and the Retirement type.
            Retirement entity = (Retirement)validationRepository.GetFullItemById(connection.ParentEntityID, "Retirement", typeof(Retirement));
            return entity != null;
        }

         

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }

}
