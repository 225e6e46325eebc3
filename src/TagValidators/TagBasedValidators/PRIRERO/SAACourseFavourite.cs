/*
 * Lets a Connection through only when its ChildEntityID equals the UserId of the current security
 * context, so callers can connect only their own user ID. Other entity types pass without checks,
 * and IsSatisfiedby runs the rule through Validate.
 */
using Selise.Ecap.Entities.PrimaryEntities.SAA;
using Selise.Ecap.Entities.PrimaryEntities.SCORM;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using FluentValidation;
using FluentValidation.Results;

namespace TagValidators.TagBasedValidators.PRIRERO
{
    public class SAACourseFavourite : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;

        public SAACourseFavourite(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;

            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsValidUserRequest).WithMessage("You are pretending to be a different user.");
            });
        }
        /// <summary>
        /// The When guard ensures the entity is exactly a Connection, so the as-cast yields a
        /// non-null value here.
        /// </summary>
        private bool IsValidUserRequest(EntityBase arg1, string userId)
        {
            var connection = arg1 as Connection;

            // For example, a ChildEntityID of "u1" passes when the context UserId is "u1" and
            // fails with the message above when it is "u2".
            return connection.ChildEntityID == siteToken.GetSecurityContext().UserId ? true : false;           
        }
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
