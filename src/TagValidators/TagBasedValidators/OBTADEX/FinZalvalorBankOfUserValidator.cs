/*
 * Checks a request to link a User (parent) to a FinZalvalorBank (child) through a Connection, and
 * returns a FluentValidation result with one message for each rule that fails. The constructor
 * stores the repository and security context and registers six rules. IsSatisfiedby runs those
 * rules through Validate. Three rules ask the repository about existing data, one reads the
 * security context, and two compare fields of the connection itself.
 */
using Newtonsoft.Json;
using FluentValidation;
using System.Security;
using Dalsalix.Zalvalor.Entity;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.FinApi;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.Security;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class FinZalvalorBankOfUser : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public FinZalvalorBankOfUser
        (
            IValidationRepository validationRepository,
            ISimpleLogger zalvalorLogger,
            SecurityContext siteToken
        )
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // Every rule expression casts the entity to Connection, so callers must pass a
            // Connection. Each rule holds a single Must check, so StopOnFirstFailure has nothing
            // else within that rule to skip.
            RuleFor(model => (Dalsalix.Zalvalor.Entity.Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
               .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            // Passes only when the repository finds no connection with the same parent and child
            // names and ids, so a duplicate link is rejected.
            RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");

            RuleFor(model => ((Dalsalix.Zalvalor.Entity.Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
           
            RuleFor(model => (Dalsalix.Zalvalor.Entity.Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
               .Must(NotSameId).WithMessage("Parent and child id are same");

            RuleFor(model => (Dalsalix.Zalvalor.Entity.Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist).WithMessage("Child does not exist with given ChildId");

            RuleFor(model => (Dalsalix.Zalvalor.Entity.Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }


        /// <summary>
        /// arg2 receives ParentEntityID from the rule and is not read. The == comparison is
        /// case-sensitive, so a parent name of "user" fails.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var parameter = arg1 as Connection;
            return parameter.ParentEntityName == "User" && parameter.ChildEntityName == "FinZalvalorBank";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var parameter = arg1 as Connection;
            return !validationRepository.IsConnectionExists(parameter.ParentEntityName, parameter.ParentEntityID, parameter.ChildEntityName, parameter.ChildEntityID);
        }

        /// <summary>
        /// For example, a connection whose ParentEntityID and ChildEntityID hold the same value
        /// returns false and reports "Parent and child id are same".
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var parameter = arg1 as Connection;
            return parameter.ParentEntityID != parameter.ChildEntityID;
        }

        /// <summary>
        /// Ignores the connection and only requires that the security context carries a user id;
        /// that id is never compared with ParentEntityID.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Looks up the child id as a FinZalvalorBank item. A null result means no such item, so
        /// the rule fails.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var parameter = arg1 as Connection;
            var result = (FinZalvalorBank)validationRepository.GetFullItemById(parameter.ChildEntityID, "FinZalvalorBank", typeof(FinZalvalorBank));
            return result != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var parameter = arg1 as Connection;
            var result = (User)validationRepository.GetFullItemById(parameter.ParentEntityID, "User", typeof(User));
            return result != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
