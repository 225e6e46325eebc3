/*
 * Validates Education entities through FluentValidation rules registered in the constructor,
 * applied only when the runtime type is exactly Education. LevelCompleted and Institution are
 * required, with length bounds checked by shared ValidatorHelpers predicates. StartYear, EndYear
 * and PersonId are optional and are checked only when they are non-empty. IsSatisfiedby runs the
 * registered rules and returns their combined result.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsAEducation : ITagSpecificValidator<Education>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsAEducation(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The comparison is on the exact type, so an instance of a type derived from Education
            // matches none of the rules below and validates with no errors.
            When(
                model => model.GetType() == typeof(Education), () =>
                {

                    //Validate Degree
                    RuleFor(p => p.LevelCompleted)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                    //Validate Institution 
                    RuleFor(p => p.Institution)
                    .Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");

                    //Validate Start Date
                    When(p => !string.IsNullOrEmpty(p.StartYear), () =>
                    {
                        // This is reached only for a non-null, non-empty StartYear; an absent
                        // start year passes with no message.
                        RuleFor(p => p.StartYear)
                           .Cascade(CascadeMode.Stop)
                           .Must(ValidatorHelpers.IsLengthEquelFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR");
                    });

                    //Validate End Date
                    When(p => !string.IsNullOrEmpty(p.EndYear), () =>
                    {
                        // As with StartYear, an absent EndYear is accepted, and a present one is
                        // judged only by IsLengthEquelFour.
                        RuleFor(p => p.EndYear)
                            .Cascade(CascadeMode.Stop)
                            .Must(ValidatorHelpers.IsLengthEquelFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR");
                    });

                    //Validate PersonId
                    When(p => !string.IsNullOrEmpty(p.PersonId), () =>
                    {
                        // An empty PersonId is allowed; a non-empty one that IsValidGuid rejects
                        // is reported with ERR_MSG_REQUIRED.
                        RuleFor(p => p.PersonId)
                            .Cascade(CascadeMode.Stop)
                            .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_REQUIRED");
                    });
                });
        }

        private bool IsLoginUser(Selise.Ecap.GraphQL.Entity.EntityBase arg1, string arg2)
        {
            // Reads the current security context and reports whether it carries a user id; neither
            // argument affects the result.
            var tokenValues = siteToken.GetSecurityContext();
            return tokenValues.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Education entity)
        {
            // Validate applies every rule registered in the constructor to the given entity.
            return Validate(entity);
        }
    }
}
