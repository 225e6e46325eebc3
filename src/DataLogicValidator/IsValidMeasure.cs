/*
 * Enforces two MeasureName rules on Measure entities, registered in the constructor and applied
 * only when the runtime type is exactly Measure. A user id must be present in the security context
 * and the name must be non-empty. IsSatisfiedby returns the base validation result.
 */
using FluentValidation;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entities.PrimaryEntities.GalriDor;
using _entity_13ac8d29_1e69_4327_9c60_5da887ecba79 = Dalsalix.Ecap.Entities.PrimaryEntities.GalriDor.Measure;

namespace TagValidators
{
    public class IsValidMeasure : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsValidMeasure(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            When(model => (model).GetType() == typeof(_entity_13ac8d29_1e69_4327_9c60_5da887ecba79), Take);
        }

        bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        bool IsLoginUser(Dalsalix.Ecap.GraphQL.Entity.EntityBase arg1, string arg2)
        {
            // Passes whenever UserId is not null, whatever the entity or MeasureName holds.
            return siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Ecap.GraphQL.Entity.EntityBase entity)
        {
            return base.Validate(entity);
        }

        private void Take()
        {
            RuleFor(model => ((_entity_13ac8d29_1e69_4327_9c60_5da887ecba79)model).MeasureName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // Null or "" fails with the message below, and whitespace is accepted. Both rules run
            // independently, so a caller with no user id and no name gets two errors.
            RuleFor(model => ((_entity_13ac8d29_1e69_4327_9c60_5da887ecba79)model).MeasureName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("Measure Name is Required.");
        }
    }
}
