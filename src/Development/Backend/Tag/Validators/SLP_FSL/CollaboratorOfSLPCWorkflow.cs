/*
 * Validates a proposed Connection from a Person to an SLPCWorkflow. The constructor registers six
 * rules that apply only when the entity's runtime type is exactly Connection, and IsSatisfiedby
 * runs them and returns the collected failures. The name, identity and login checks need only the
 * Connection and the security context. The person, workflow and duplicate checks each query the
 * validation repository.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SAA;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SLPC;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Entity.MongoValueType;
using Dalsalix.Ecap.Entity.SamuraiAttributes;
using Dalsalix.Ecap.Entity.TagEntities;
using Dalsalix.Ecap.Entity.Transaction;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using System.Linq.Expressions;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class CollaboratorOfSLPCWorkflow : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;

        private readonly IValidationRepository validationRepository;

        public CollaboratorOfSLPCWorkflow(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;

            When(model => model.GetType() == typeof(Connection), () =>
            {

                // IsLoginUser ignores both of its arguments, so attaching it to ChildEntityID only
                // sets the property a failure is reported against. A null UserId in the security
                // context fails this rule for every entity.
                RuleFor(model => ((Connection)model).ChildEntityID)
                                   .Cascade(CascadeMode.StopOnFirstFailure)
                                   .Must(IsLoginUser)
                                   .WithMessage("You are not LoggedIn user");


                // For property rules the predicate receives the whole entity first and the ID
                // string second. The predicates here read the IDs from the entity instead.
                RuleFor(model => ((Connection)model).ParentEntityID)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(IsParentChildNameValid)
                   .WithMessage("ParentName or ChildName is invalid for this Tag");

                RuleFor(model => ((Connection)model))
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(NotSameId)
                    .WithMessage("Parent and child id are same");


                RuleFor(model => ((Connection)model))
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(PersonExist)
                   .WithMessage("There is no person for this parent id");


                RuleFor(model => ((Connection)model))
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(SLPCWorkflowExist)
                   .WithMessage("There is no SLPCWorkflow for this child id");

                // Registered last, so a duplicate-link failure is listed after the failures of the
                // earlier rules. NotBeConnected returns true only when no connection with the same
                // names and IDs is stored.
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(NotBeConnected)
                    .WithMessage("Connection already exists");

            });

        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;

            return conn.ParentEntityID != conn.ChildEntityID;
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection conn = arg1 as Connection;

            // Both names must match exactly and case-sensitively, so a link from "Person" to
            // "Person" fails here.
            return conn.ParentEntityName == "Person" && conn.ChildEntityName == "SLPCWorkflow";
        }

        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            Connection conn = arg1 as Connection;

            return !validationRepository.IsConnectionExists(conn.ParentEntityName, conn.ParentEntityID, conn.ChildEntityName, conn.ChildEntityID);

        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }


        private bool PersonExist(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;

            // The lookup result is cast directly; a null result passes through the cast and makes
            // the rule fail.
            Person full = (Person) validationRepository.GetFullItemById(conn.ParentEntityID, "Person", typeof(Person));
            return full != null;
        }

        private bool SLPCWorkflowExist(EntityBase arg1)
        {
            Connection conn = arg1 as Connection;

            // Looks up ChildEntityID in the SLPCWorkflow collection; null means no workflow
            // exists, and the rule fails.
            SLPCWorkflow full = (SLPCWorkflow) validationRepository.GetFullItemById(conn.ChildEntityID, "SLPCWorkflow", typeof(SLPCWorkflow));
            return full != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Entities other than Connection come back with no failures, because the When
            // condition skips every rule.
            return Validate(entity);
        }
    }
}
