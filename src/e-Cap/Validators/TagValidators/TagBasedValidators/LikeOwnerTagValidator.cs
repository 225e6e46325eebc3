/*
 * Checks that a Connection may record a person liking a post or comment. The constructor registers
 * five rules on the parent and child ids, guarded by an exact Connection type check. Each
 * predicate looks items up through the repository, and those taking the whole entity read both ids
 * from the Connection. The current user comes from the security context's UserId, matched against
 * the person's creator. IsSatisfiedby runs every registered rule and returns their combined
 * errors.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using System;
using System.Linq;

namespace TagValidators.TagBasedValidators
{
    public class LikeOwnerTagValidator  : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public LikeOwnerTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Each RuleFor holds one Must, so StopOnFirstFailure only affects that chain; all five
            // rules run, and a missing post can produce several messages at once.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Only checks that a Post item with this id exists; the tag requirement in the
                // message is enforced by the ContainPostOrCommentTag rule.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                                      .Must(BeAnExistingPost).WithMessage("Post Must exist with \"Post\" or \"Comment\" tag");

                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                                      .Must(BeAnExistingPerson).WithMessage("Person Must exist");

                // The person must have been created by the current UserId, e.g. a person created
                // by u1 passes only while u1 is signed in.
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                                      .Must(BeLoggedIn).WithMessage("Person Must Be logged in");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                                      .Must(ContainPostOrCommentTag).WithMessage("Post is not found or post doesn't contain \"Post\" tag or post doesn't contain \"Comment\" tag");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                                      .Must(NotBeConnected).WithMessage("Connection already exists");
               
            });

        }

        private bool BeAnExistingPerson(string childEntityID)
        {
            Person person_less_user = (Person)validationRepository.GetFullItemById(childEntityID, "Person", typeof(Person));
            if (person_less_user != null)
            {
                return true;
            }
            return false;
        } 
        
        private bool BeAnExistingPost(string parentEntityID)
        {
            Post post = (Post)validationRepository.GetFullItemById(parentEntityID, "Post", typeof(Post));
            if (post != null)
            {
                return true;
            }
            return false;
        } 
        
        /// <summary>
        /// Reads both ids from the Connection rather than arg2; passes when the post's Tags contain
        /// "Post" or "Comment", and fails when the post or its Tags are null.
        /// </summary>
        private bool ContainPostOrCommentTag(EntityBase entity, string arg2)
        {
            Connection connection = entity as Connection;
            Post post = (Post)validationRepository.GetFullItemById(connection.ParentEntityID, "Post", typeof(Post));
            Person pers = (Person)validationRepository.GetFullItemById(connection.ChildEntityID, "Person", typeof(Person));

            if (post != null && post.Tags != null &&( post.Tags.Contains("Post")|| post.Tags.Contains("Comment")))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Passes only when the repository finds no connection between the same parent and child
        /// carrying the Like-Owner tag, so the same person cannot like the same post twice.
        /// </summary>
        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            return !(validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID, new string[] { "Like-Owner" }) );
        }

        private bool BeLoggedIn(EntityBase arg1, string arg)
        {
            Connection connection = arg1 as Connection;
            Person personForUser = (Person)validationRepository.GetFullItemById(connection.ChildEntityID, "Person", typeof(Person));
            if (personForUser != null && personForUser.CreatedBy.Equals(siteToken.UserId))
            {
                return true;
            }
            return false;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);

        }
    }
}
