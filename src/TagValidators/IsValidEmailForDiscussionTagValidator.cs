/*
 * Checks that a comment linked to a discussion by a Connection was written by one of the
 * discussion's subscribers. The constructor registers one rule for entities whose runtime type is
 * exactly Connection. IsSatisfiedby runs that rule through Validate, and IsEmailValid loads both
 * ends of the connection from the repository to decide.
 */
using System;
using System.Linq;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Entities.PrimaryEntities.Security;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.Alfred;

namespace TagValidators
{
    public class IsValidEmailForDiscussionTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsValidEmailForDiscussionTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The comparison is by exact type, so classes derived from Connection get no rule and
            // validate without errors.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsEmailValid).WithMessage("COMMENT.INVALID_EMAIL");
            });
        }

        private bool IsEmailValid(Connection arg)
        {
            var discussion = (Discussion)validationRepository.GetFullItemById(arg.ParentEntityID, "Discussion", typeof(Discussion));
            var comment = (Comment)validationRepository.GetFullItemById(arg.ChildEntityID, "Comment", typeof(Comment));

            // A missing discussion, a missing comment or a null subscriber list all fail with the
            // same message instead of throwing.
            if (discussion == null || comment == null || discussion.Subscribers == null)
            {
                return false;
            }

            // Passes only when the comment's Email equals an entry in Subscribers under the
            // elements' default equality.
            return discussion.Subscribers.Contains((string)comment.Email);
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
