/*
 * Validates SupportingDocument entities and also Connections that link an SLPCWorkflow parent to a
 * SupportingDocument child. Two When blocks choose rules by exact runtime type, so any entity
 * meets at most one of the two sets. A SupportingDocument only needs a user id in the security
 * context. A Connection must have the right names and distinct ids, its parent and child records
 * must exist, and no identical connection may already be stored. IsSatisfiedby runs whichever
 * rules match and returns the result.
 */
using FluentValidation;
using Selise.Ecap.Entities.Workflow;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public partial class SupportingDocumentOfSLPCWorkflow : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public SupportingDocumentOfSLPCWorkflow(
            IValidationRepository validationRepository,
            ISecurityContextProvider siteToken
            )
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(SupportingDocument),
                () =>
                {
                    // The Option value is only the rule's target, because IsLoginUser never reads
                    // it, so a missing user is reported against the Option property.
                    RuleFor(model => ((SupportingDocument)model).Option)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user");
                });

            When(model => model.GetType() == typeof(Connection),
                () =>
                {
     

                    // Each rule here has a single Must, so the cascade mode never stops the later
                    // rules from running.
                    RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");

                    RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");

                    RuleFor(model => ((Connection)model))
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(NotSameId).WithMessage("Parent and child id are same");

                    RuleFor(model => ((Connection)model))
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ChildEntityExist).WithMessage("There is no entry for this child id");

                    RuleFor(model => ((Connection)model))
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ParentEntityExist).WithMessage("There is no entry for this parent id");


                });
        }
      
        /// <summary>
        /// Compares only the entity names, case-sensitively; arg2, the ParentEntityID value, is not
        /// used.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection model = arg1 as Connection;

            return model.ParentEntityName == "SLPCWorkflow" && model.ChildEntityName == "SupportingDocument";
        }
      
        /// <summary>
        /// Returns true only when the repository finds no connection with the same parent and child
        /// names and ids, so duplicates fail.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection model = arg1 as Connection;
            return !validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID, model.ChildEntityName, model.ChildEntityID);
        }

        /// <summary>
        /// Receives the Connection itself as the rule's value and fails when the parent and child
        /// ids are equal.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            Connection model = arg1 as Connection;
            return model.ParentEntityID != model.ChildEntityID;
        }

        /// <summary>
        /// Both arguments are unused, and the result depends only on whether the current security
        /// context carries a non-null UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity) => Validate(entity);
    }
}
