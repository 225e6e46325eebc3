/*
 * Guards Connection entities submitted under a self-learning course tag. The child id must be the
 * current user, and the parent must be a Course whose category is self-learning. Both rules apply
 * only when the runtime type is exactly Connection; any other entity validates with no errors.
 * IsSatisfiedby runs the registered rules through Validate.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.SAA;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators.TagBasedValidators.PRIRERO
{
    public class SaaSelfLearningCourseModule : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;
        public SaaSelfLearningCourseModule(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Each rule stops at its own first failure, but both rules run, so a request can
                // report both messages.
                RuleFor(model => ((Connection) model).ChildEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(IsValidUserRequest)
                .WithMessage("You are pretending to be a different user.");


                RuleFor(model => ((Connection) model).ParentEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(IsRequestedCourseSelfLearningCategory)
                .WithMessage("The course you've requested isn't of a self-learning type.");
            });
        }

        private bool IsRequestedCourseSelfLearningCategory(EntityBase arg1, string courseId)
        {
            // The course is loaded by id through the repository and cast to Course. A null result
            // fails the check. The category compare is exact, so "Self-Learning" fails.
            var course = (Course)validationRepository.GetFullItemById(courseId, "Course", typeof(Course));
            if (course != null && course.CourseCategory == "self-learning")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool IsValidUserRequest(EntityBase arg1, string userId)
        {
            // Reads ChildEntityID from the cast model instead of the userId argument, which
            // carries the same property. The connection passes only when that id equals the
            // caller's user id exactly.
            var model = arg1 as Connection;
            if (model.ChildEntityID == siteToken.GetSecurityContext().UserId)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the combined result of both rules, or no errors for non-Connection entities.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
