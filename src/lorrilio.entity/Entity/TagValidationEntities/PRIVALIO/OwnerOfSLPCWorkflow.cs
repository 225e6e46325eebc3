/*
 * Validates a Connection that links a Person parent to an SLPCWorkflow child for a tag. The
 * constructor registers its rules behind a condition, so they apply only when the entity's runtime
 * type is exactly Connection. IsSatisfiedby runs them through FluentValidation's Validate. Each
 * rule calls a private predicate, and several predicates query the validation repository to
 * confirm that both ends exist and are not already linked.
 */
using FluentValidation;
using Newtonsoft.Json;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLPC;
using Selise.Ecap.Entity;
using Selise.Ecap.Entity.Models.System;
using Selise.Ecap.Framework;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class OwnerOfSLPCWorkflow : ITagSpecificValidator
    {
        /// <summary>
        /// Only its UserId is read, to decide whether the caller is signed in.
        /// </summary>
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Answers the existence lookups for the person, the workflow and the connection itself.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        public OwnerOfSLPCWorkflow(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;

            // The test uses exact type equality rather than 'is', so a subclass of Connection gets
            // none of these rules. The predicates' 'as' casts rely on this gate.
            When(model => model.GetType() == typeof(Connection),
                sl);
        }
        private bool NotSameId(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            // The two ids are compared with plain equality, and equal ids fail the rule.
            return !(conn.ParentEntityID == conn.ChildEntityID);
        }
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection conn = arg1 as Connection;
            // Both names must match exactly and case-sensitively: Person/SLPCWorkflow passes,
            // while person/SLPCWorkflow fails.
            return conn.ParentEntityName == "Person" && conn.ChildEntityName == "SLPCWorkflow";
        }
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            Connection conn = arg1 as Connection;
            // Passes only when the repository finds no existing link with the same parent name,
            // parent id, child name and child id.
            return !validationRepository.IsConnectionExists(conn.ParentEntityName, conn.ParentEntityID, conn.ChildEntityName, conn.ChildEntityID);
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Ignores the entity and the property value, and passes whenever the security context
            // holds any non-null user id.
            return siteToken.UserId != null;
        }
        private bool PersonExist(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            // Loads the parent by id as a Person, and a null result fails the rule.
            var person = (Person)validationRepository.GetFullItemById(conn.ParentEntityID, "Person", typeof(Person));
            return person != null;
        }
        private bool SLPCWorkflowExist(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;
            var sLPCWorkflow = (SLPCWorkflow)validationRepository.GetFullItemById(conn.ChildEntityID, "SLPCWorkflow", typeof(SLPCWorkflow));
            return sLPCWorkflow != null;
        }

        /// <summary>
        /// Returns the failures collected across the rules in a result object rather than throwing.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

        /// <summary>
        /// StopOnFirstFailure applies within each rule, and each rule here holds a single Must.
        /// Each failure is reported against the property the rule selects: ChildEntityID,
        /// ParentEntityID or the whole connection.
        /// </summary>
        private void sl()
        {
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(PersonExist).WithMessage("There is no person for this parent id");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(SLPCWorkflowExist).WithMessage("There is no SLPCWorkflow for this child id");
            // The failure is attached to ParentEntityID, but the predicate reads all four fields
            // from the root model.
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(NotBeConnected).WithMessage("Connection already exists");

        }
    }
}
