/*
 * Validates a Connection that links a Post (parent) to a Person (child) as a comment owner. The
 * FluentValidation rules are registered in the constructor, and IsSatisfiedby runs them through
 * Validate. Each rule loads its entities through the validation repository, so one call can look
 * up the same IDs several times. The person must exist and be created by the current user. The
 * post must exist, share the person's CreatedBy and carry a "Comment" tag, and no "Comment-Owner"
 * connection may already join the two.
 */
using System;
using System.Linq;
using Dalsalix.Ecap.Entity;
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators.TagBasedValidators
{
    public class CommentOwnerTagValidator : ITagSpecificValidator

    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public CommentOwnerTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Rules apply only when the runtime type is exactly Connection, so any other entity,
            // including a Connection subclass, yields no errors here. The rules are independent of
            // each other, so several messages can be reported together.
            this.When(model => model.GetType() == typeof(Connection), () =>
                {
                    //Comment Owner
                    this.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(BeAnExistingPost).WithMessage("Post Must exist with \"Post\" or \"Comment\" tag");
                    this.RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(BeAnExistingPerson).WithMessage("Person Must exist");
                    this.RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(BeLoggedIn).WithMessage("Person Must Be logged in");
                    this.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(ContainPostOrCommentTag).WithMessage("Post is not found or post is not created by the refered person or post doesn't contain \"Comment\" tag");
                    this.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(NotBeConnected).WithMessage("Connection already exists");
                });

        }
        #region Validators
        private bool BeAnExistingPerson(String childEntityID)
        {
            Person childEntity = (Person)validationRepository.GetFullItemById(childEntityID, "Person", typeof(Person));
            return childEntity != null;
        }

        private bool BeAnExistingPost(string parentEntityID)
        {
            Post parentEntity = (Post)validationRepository.GetFullItemById(parentEntityID, "Post", typeof(Post));
            return parentEntity != null;
        }
        /// <summary>
        /// Receives the whole Connection through the two-argument Must overload because it needs
        /// both IDs. It passes only when both entities load, their CreatedBy values are equal and
        /// Tags contains "Comment". For example, a post and a person both created by "u1" with Tags
        /// ["Comment"] pass, while null Tags fails instead of throwing.
        /// </summary>
        private bool ContainPostOrCommentTag(EntityBase entity, string arg2)
        {
            Connection connection = entity as Connection;
            Post parentEntity = (Post)validationRepository.GetFullItemById(connection.ParentEntityID, "Post", typeof(Post));
            Person childEntity = (Person)validationRepository.GetFullItemById(connection.ChildEntityID, "Person", typeof(Person));
            if (parentEntity != null && childEntity != null && parentEntity.CreatedBy.Equals(childEntity.CreatedBy) && parentEntity.Tags != null && parentEntity.Tags.Contains("Comment"))
                return true;
            return false;
        }
        /// <summary>
        /// Only an existing connection tagged "Comment-Owner" between the same parent and child
        /// fails this rule; links with other tags do not block it.
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            return !validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID, new string[]{ "Comment-Owner"});
        }
        /// <summary>
        /// The referenced person must have been created by the logged-in user, since CreatedBy is
        /// compared with the current UserId; a missing person fails.
        /// </summary>
        private bool BeLoggedIn(EntityBase arg1, string arg)
        {
            Connection connection = arg1 as Connection;
            Person childEntity = (Person)validationRepository.GetFullItemById(connection.ChildEntityID, "Person", typeof(Person));
            if (childEntity != null && childEntity.CreatedBy.Equals(siteToken.UserId))
                return true;
            return false;
        }
        #endregion
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Ecap.Entity.EntityBase entity)
        {
            return Validate(entity);
        }

    }
}
