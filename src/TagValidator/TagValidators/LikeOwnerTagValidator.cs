/*
 * Validates a Connection whose parent must be a Post tagged "Post" or "Comment" and whose child
 * must be a Person created by the current user, with no existing "Like-Owner" connection between
 * them. Rules apply only when the runtime type is exactly Connection, so other entities pass with
 * no failures. Each rule fetches its own records from the validation repository, so one validation
 * makes several lookups. The rules are separate chains, so one failing does not stop the others.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System.Linq;

namespace TagValidators
{
    public class LikeOwnerTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public LikeOwnerTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The exact type match means subclasses of Connection skip every rule.
            this.When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(BeAnExistingPost).WithMessage("Post Must exist with \"Post\" or \"Comment\" tag");

                // StopOnFirstFailure acts only within one chain, so a missing person fails both
                // this rule and the BeLoggedIn rule below.
                RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(BeAnExistingPerson).WithMessage("Person Must exist");

                RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(BeLoggedIn).WithMessage("Person Must Be logged in");

                // A post whose Tags is null passes BeAnExistingPost but fails here, as does a post
                // tagged only with other values.
                RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ContainPostOrCommentTag).WithMessage("Post is not found or post doesn't contain \"Post\" tag or post doesn't contain \"Comment\" tag");

                // Fails when the repository reports a connection tagged "Like-Owner" between the
                // same parent and child names and ids.
                RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotBeConnected).WithMessage("Connection already exists");
            });
        }

        /// <summary>
        /// Looks the id up under the "Person" name; any non-null result counts as existing.
        /// </summary>
        private bool BeAnExistingPerson(string childEntityID)
        {
            var person = (Person)validationRepository.GetFullItemById(childEntityID, "Person", typeof(Person));
            
            return person is null? false: true;
        }

        /// <summary>
        /// Looks the id up under the "Post" name; any non-null result counts as existing.
        /// </summary>
        private bool BeAnExistingPost(string parentEntityID)
        {
            var post = (Post)validationRepository.GetFullItemById(parentEntityID, "Post", typeof(Post));

            return post is null ? false : true;
        }
        private bool ContainPostOrCommentTag(EntityBase entity, string arg2)
        {
            var connection = entity as Connection;
            var post = (Post)validationRepository.GetFullItemById(connection.ParentEntityID, "Post", typeof(Post));
            var person = (Person)validationRepository.GetFullItemById(connection.ChildEntityID, "Person", typeof(Person));

            return post is not null && 
                post.Tags is not null && 
                ( post.Tags.Contains("Post") ||
                    post.Tags.Contains("Comment"));
        }

        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var likeConnection = arg1 as Connection;
            return validationRepository.IsConnectionWithTagsExists
                (likeConnection.ParentEntityName,
                likeConnection.ParentEntityID,
                likeConnection.ChildEntityName,
                likeConnection.ChildEntityID,
                new string[] { "Like-Owner" }) ? false : true;
        }
        /// <summary>
        /// Passes only when the child person exists and its CreatedBy equals the current security
        /// context's UserId.
        /// </summary>
        private bool BeLoggedIn(EntityBase arg1, string arg)
        {
            var model = arg1 as Connection;
            var person = (Person)validationRepository.GetFullItemById(model.ChildEntityID, "Person", typeof(Person));
            if (person is not null)
            {
                return person.CreatedBy.Equals(siteToken.GetSecurityContext().UserId);
            }
            return false;
        }

        /// <summary>
        /// Runs the rules built in the constructor and returns every failure collected.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
