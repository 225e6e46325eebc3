/*
 * Validates a Connection that attaches a comment Post (child) to a main Post (parent). The parent
 * must be a Post tagged "Post", and the child a Post tagged "Comment" that the current user
 * created. No "Comment-Of-Post" connection may already join them. The rules are registered in the
 * constructor for entities whose type is exactly Connection, IsSatisfiedby runs them through
 * Validate, and each rule does its own repository lookups.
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
    public class CommentOfPostTagValidator : ITagSpecificValidator

    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public CommentOfPostTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            this.When(model => model.GetType() == typeof(Connection), () =>
                {
                    //comment connect post
                    this.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(BeAnExistingPost).WithMessage("Main Post Must exist with tag \"Post\"");
                    this.RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(BeAnExistingPostWithCommentTag).WithMessage("Comment Post Must exist with tag \"Comment\"");
                    this.RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(BeLoggedIn).WithMessage("Person Must Be logged in");
                    this.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(NotBeConnected).WithMessage("Connection already exists");
                });

        }
        #region Validators
        /// <summary>
        /// A missing post or null Tags fails instead of throwing, and a post tagged only "Comment"
        /// fails here.
        /// </summary>
        private bool BeAnExistingPost(String parentEntityID)
        {
            Post parentEntity = (Post)validationRepository.GetFullItemById(parentEntityID, "Post", typeof(Post));
            if (parentEntity != null && parentEntity.Tags != null && parentEntity.Tags.Contains("Post")) return true;
            return false;
        }
        /// <summary>
        /// Called with the connection's ChildEntityID despite the parameter name, so it is the
        /// child post that must carry "Comment".
        /// </summary>
        private bool BeAnExistingPostWithCommentTag(String parentEntityID)
        {
            Post parentEntity = (Post)validationRepository.GetFullItemById(parentEntityID, "Post", typeof(Post));
            if (parentEntity != null && parentEntity.Tags != null && parentEntity.Tags.Contains("Comment")) return true;
            return false;
        }
        /// <summary>
        /// Only a prior connection tagged "Comment-Of-Post" between the same pair fails the rule;
        /// an existing link with another tag still passes.
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            return !validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID, new string[] { "Comment-Of-Post" });
        }
        /// <summary>
        /// Ownership is checked on the child post, not on a person: its CreatedBy must equal the
        /// current UserId, so only the comment's author can attach it.
        /// </summary>
        private bool BeLoggedIn(EntityBase arg1, string arg)
        {
            Connection connection = arg1 as Connection;
            Post childEntity = (Post)validationRepository.GetFullItemById(connection.ChildEntityID, "Post", typeof(Post));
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
