/*
 * Checks a request to link a CustomerResource child to a PersonIdentification parent, passed in as
 * a Connection entity. The constructor declares six FluentValidation rules, each backed by one
 * private predicate, and IsSatisfiedby evaluates them with Validate. With one check per rule,
 * StopOnFirstFailure stops nothing, so each rule runs and every failing one adds its message code.
 * Two predicates fetch items from the repository, one queries it for an existing link, and one
 * inspects the caller's security context.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entities.PrimaryEntities.ControlPanel;
using Dalsalix.Ecap.Framework.Applications.MicroserviceHosting.GraphQL.ErrorHandling;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.Entity.Entities;
using Dalsalix.Ecap.GraphQL.Entity.Services.Abstractions;
using Dalsalix.Ecap.GraphQL.Entity.Settings;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    #region auto generated

    public class CustomerResourceOfPersonIdentification : ITagSpecificValidator
    {
        /// <summary>
        /// Used for the existing-link query and for fetching the parent and child items by ID.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// Source of the security context; IsLoginUser reads only its UserId.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;
        

        public CustomerResourceOfPersonIdentification(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            
// Each rule casts the EntityBase to Connection directly, so any other entity type throws
// InvalidCastException rather than failing a rule.
RuleFor(model=>(Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");
// Because this rule and the next select ParentEntityID, their predicates get the entity plus that
// ID as a string, and they ignore the ID.
RuleFor(model=>((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("CONNECTION_ALREADY_EXIST");
RuleFor(model=>((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("PARENTNAME_OR_CHILDNAME_INVALID");
RuleFor(model=>(Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("PARENT_AND_CHILD_ID_SAME");
RuleFor(model=>(Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("CHILD_DOES_NOT_EXIST");
RuleFor(model=>(Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("PARENT_DOES_NOT_EXIST");


        }

        #region validation

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
{
 var model=arg1 as Connection;
 // Requires an exact, case-sensitive match: "PersonIdentification" with "CustomerResource" passes,
 // while different casing or swapped names fail.
 return model.ParentEntityName=="PersonIdentification"&&model.ChildEntityName=="CustomerResource";
}
private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
{
 var model=arg1 as Connection;
 // Negated so the rule passes only when the repository reports no existing link for this parent
 // name, parent ID, child name and child ID.
 return !validationRepository.IsConnectionExists(model.ParentEntityName,model.ParentEntityID,model.ChildEntityName,model.ChildEntityID);
}
private bool NotSameId(EntityBase arg1)
{
 var model=arg1 as Connection;
 // Fails only when the parent and child IDs are equal.
 return model.ParentEntityID!=model.ChildEntityID;
}
private bool IsLoginUser(EntityBase arg1)
{
// A logged-in caller is one whose security context has a non-null UserId.
return siteToken.GetSecurityContext().UserId!=null;
}
private bool ChildExist(EntityBase arg1)
{
 var model=arg1 as Connection;
 // Passes when fetching the child by ID under the fixed name "CustomerResource" yields a non-null
 // item; the child name on the Connection is not consulted.
 return validationRepository.GetFullItemById(model.ChildEntityID,"CustomerResource",typeof(CustomerResource))!=null;
}
private bool ParentExist(EntityBase arg1) {

var model =arg1 as Connection;
// Same pattern as ChildExist, with the parent fetched as a "PersonIdentification".
return validationRepository.GetFullItemById(model.ParentEntityID,"PersonIdentification",typeof(PersonIdentification))!=null;
}


        #endregion

        /// <summary>
        /// Evaluates the constructor's rules against the entity and returns all their results
        /// together.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }

    #endregion
}
