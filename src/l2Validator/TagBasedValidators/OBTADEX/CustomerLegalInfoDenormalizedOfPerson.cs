/*
 * Checks whether a Connection may link a Person parent to a CustomerLegalInfoDenormalized child.
 * The six rules are registered in the constructor and run by IsSatisfiedby. They require a
 * logged-in user, no existing identical link, exactly these two entity names, different parent and
 * child IDs, and records for both IDs found through IValidationRepository. Each failed rule adds
 * its WithMessage text to the returned result.
 */
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.TagValidator.Infrastructure;
using System.Linq.Expressions;
using FluentValidation;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SLSN;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class CustomerLegalInfoDenormalizedOfPerson : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public CustomerLegalInfoDenormalizedOfPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // The duplicate check passes all four identifying values of the Connection to the
            // repository, so the same parent and child under other entity names does not count as
            // a duplicate.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist).WithMessage("Child does not exist with given ChildId");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // The parent must be named "Person" and the child "CustomerLegalInfoDenormalized", in
            // that direction and with the same case.
            return connection.ParentEntityName == "Person" && connection.ChildEntityName == "CustomerLegalInfoDenormalized";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;

            // The repository result is negated: true means no matching link exists, which lets the
            // rule pass.
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The child is fetched by ChildEntityID with the name and the CLR type. A non-null
            // result passes the rule, and the cast expects either a CustomerLegalInfoDenormalized
            // or null.
            var item = (CustomerLegalInfoDenormalized)validationRepository.GetFullItemById(connection.ChildEntityID,"CustomerLegalInfoDenormalized", typeof(CustomerLegalInfoDenormalized)); return item != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var item = (Person)validationRepository.GetFullItemById(connection.ParentEntityID,"Person", typeof(Person)); return item != null;
        }

        /// <summary>
        /// Returns the FluentValidation result. IsValid is true only when no rule failed, and
        /// Errors lists each failing rule's message.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
