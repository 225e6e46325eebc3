/*
 * Validates a Connection that links a File child to an SLPCEvent parent. The constructor registers
 * six rules, and IsSatisfiedby runs them against the entity. The rules read the signed-in user
 * from the security context and ask the validation repository about an existing link and about
 * both endpoint records. A failing rule adds its message to the result.
 */
using FluentValidation;
using Dalsalix.Zalvalor.Entities.PrimaryEntities.StorageService;
using Dalsalix.Zalvalor.GraphQL.Entity;
using Dalsalix.Zalvalor.GraphQL.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;

namespace TagValidators
{
    public class FileOfSLPCEventTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        
        public FileOfSLPCEventTagValidator(IValidationRepository validationRepository,
             ISecurityContextProvider siteToken
            )
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The model is cast directly to Connection, so validating any other EntityBase type
            // throws InvalidCastException instead of reporting an error. CascadeMode.Stop applies
            // only within this one-check rule.
            RuleFor(model => (Connection)model)
               .Cascade(CascadeMode.Stop)
               .Must(IsLoginUser)
               .WithMessage("You are not LoggedIn user");

            RuleFor(model => ((Connection)model).ParentEntityID)
             .Cascade(CascadeMode.Stop)
             .Must(IsConnectionAlreadyExist)
             .WithMessage("Connection already exists");

            RuleFor(model => ((Connection)model).ParentEntityID)
             .Cascade(CascadeMode.Stop)
             .Must(IsParentChildNameValid)
             .WithMessage("ParentName or ChildName is invalid for this Tag");

            RuleFor(model => (Connection)model)
            .Cascade(CascadeMode.Stop)
            .Must(NotSameId)
            .WithMessage("Parent and child id are same");

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.Stop)
                .Must(ChildExist)
                .WithMessage("Child does not exist with given ChildId");

            RuleFor(model => (Connection)model)
             .Cascade(CascadeMode.Stop)
             .Must(ParentExist)
             .WithMessage("Parent does not exist with given ParentId");
        }

        /// <summary>
        /// Names are compared with case-sensitive string equality, so a parent named "slpcevent"
        /// fails this rule.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection conn = arg1 as Connection;
            return conn.ParentEntityName == "SLPCEvent" && conn.ChildEntityName == "File";
        }

        /// <summary>
        /// The repository result is negated, so the rule passes only when no link with the same
        /// names and IDs exists. A second identical Connection fails with the duplicate message.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection conn = arg1 as Connection;
            return !validationRepository.IsConnectionExists(conn.ParentEntityName, conn.ParentEntityID, conn.ChildEntityName, conn.ChildEntityID);
        }

        /// <summary>
        /// IDs are strings compared by value, so ParentEntityID "42" with ChildEntityID "42" fails.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            return conn.ParentEntityID != conn.ChildEntityID;
        }

        /// <summary>
        /// The model is ignored. Any non-null UserId passes, even an empty one.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.GetSecurityContext().UserId is not null;
        }
        /// <summary>
        /// Looks up the child ID under the File name and type. Any non-null result passes.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            return (File)validationRepository.GetFullItemById(conn.ChildEntityID, "File", typeof(File)) is not null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            return (Dalsalix.Zalvalor.Entities.PrimaryEntities.SLPC.SLPCEvent)validationRepository.GetFullItemById(conn.ParentEntityID, "SLPCEvent", typeof(Dalsalix.Zalvalor.Entities.PrimaryEntities.SLPC.SLPCEvent)) is not null;
        }
        /// <summary>
        /// Runs the constructor's rules in registration order and returns the combined
        /// ValidationResult.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
