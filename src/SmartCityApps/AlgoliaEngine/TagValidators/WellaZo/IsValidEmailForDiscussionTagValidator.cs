using Selise.AppSuite.DataDefination.Core.PrimaryEntities.Alfred;
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Infrastructure;


// Namespace should be changed according to your validator name
namespace TagValidators.TagBasedValidators.WellaZo
{
    /// <summary>
    ///  Validator to check valid email for discussion
    /// </summary>
    public class IsValidEmailForDiscussionTagValidator : ITagSpecificValidator
    {
        // ecapLogger can be use to print log into database. Monitoring system can read the log
        // validationRepository can be used to fetch data from database
        // siteToken Includes different properties of current connected site. 
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        /// <summary> Inject validationRepository, ecapLogger, siteToken using DI </summary>
        public IsValidEmailForDiscussionTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;


            /// You can execute a validator depending on the type of model. just write the following code with full name of the entity.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Write your Validation logic here
                RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsEmailValid).WithMessage("COMMENT.INVALID_EMAIL");
            });
        }

        // write your own methods here
        /// <summary>
        /// Checks whether email is valid or not
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private bool IsEmailValid(Connection arg)
        {
            // Both lookups run before any null check.
            var discussion = (Discussion)validationRepository.GetFullItemById(arg.ParentEntityID, "Discussion", typeof(Discussion));
            var comment = (Comment)validationRepository.GetFullItemById(arg.ChildEntityID, "Comment", typeof(Comment));

            // A missing Discussion or Comment, or a Discussion with no Subscribers, fails the rule
            // instead of throwing.
            if (discussion == null || comment == null || discussion.Subscribers == null)
            {
                return false;
            }

            // The comment's Email must appear in the discussion's Subscribers, using the element
            // type's default equality.
            return discussion.Subscribers.Contains(comment.Email);
        }


        /// <summary> Execute the validator </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // Rules run only when the runtime type is exactly Connection. Any other type,
            // subclasses included, passes with no errors.
            return Validate(entity);
        }
    }
}
