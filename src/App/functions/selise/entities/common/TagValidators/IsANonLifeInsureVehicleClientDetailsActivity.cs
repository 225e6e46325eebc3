/*
 * Checks a client-details record for a non-life vehicle insurance product and returns each failed
 * field with a message key. The constructor registers every rule once. IsSatisfiedby then runs
 * them all against one entity through Validate. All the rules sit inside one type check. Most
 * fields are required. Both dates of birth, the personal email and the first-time password are
 * checked only when they are present.
 */
using FluentValidation;
using Selise.Ecap.Entities.Workflow;
using Selise.Ecap.GraphQL.TagValidator;

namespace TagValidators
{
    public class IsANonLifeInsureVehicleClientDetailsActivity : ITagSpecificValidator<ProductOfNLIVehicle>
    {
        public IsANonLifeInsureVehicleClientDetailsActivity()
        {
            // This is an exact runtime type comparison, so an instance of a type derived from
            // ProductOfNLIVehicle fails it, and none of the rules below run for it.
            When(model => model.GetType() == typeof(ProductOfNLIVehicle), () =>
           {
               // StopOnFirstFailure stops the chain at the first failing check, so each property
               // reports at most one message. If IsValid fails, only ERR_MSG_REQUIRED is returned
               // and the length checks are skipped. The order of the Must calls therefore decides
               // which message wins.
               RuleFor(p => p.FirstName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                         .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                                         .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");

               RuleFor(p => p.LastName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                       .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                                       .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");

               // The trailing When covers the whole chain, so a null date produces no error at
               // all. Only a supplied value is passed to IsValidDateTime.
               RuleFor(p => p.DateOfBirth).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE").When(p => p.DateOfBirth.HasValue);

               // Citizenship has a minimum-length check but no maximum-length check, unlike the
               // name fields.
               RuleFor(p => p.Citizenship).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                          .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO");

               RuleFor(p => p.RepresentativeFirstName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                                      .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                                                      .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");

               RuleFor(p => p.RepresentativeLastName).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                                     .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                                                     .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");

               RuleFor(p => p.RepresentativeDateOfBirth).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE").When(p => p.RepresentativeDateOfBirth.HasValue);

               RuleFor(p => p.RepresentativeStreet).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                                   .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                                                   .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

               RuleFor(p => p.RepresentativePostalCode).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                                       .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                                                       .Must(ValidatorHelpers.IsLengthMaxFifteen).WithMessage("ERR_MSG_MAX_LENGTH_FIFTEEN");

               RuleFor(p => p.RepresentativePlace).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                                  .Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE")
                                                  .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

               // The format check runs before the length check. A malformed address longer than
               // the limit therefore reports ERR_MSG_EMAIL, not ERR_MSG_MAX_LENGTH_FIFTY.
               RuleFor(p => p.RepresentativeEmail).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                                  .Must(ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_EMAIL")
                                                  .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

               RuleFor(p => p.RepresentativePhoneNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                                        .Must(ValidatorHelpers.IsValidPhoneNumber).WithMessage("ERR_MSG_PHONE")
                                                        .Must(ValidatorHelpers.IsLengthMaxTwenty).WithMessage("ERR_MSG_MAX_LENGTH_TWENTY");

               // Because the When at the end covers both checks, a null or empty PersonalEmail
               // passes silently. A non-empty one must pass the format check and then the length
               // check.
               RuleFor(p => p.PersonalEmail).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_EMAIL")
                                            .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.PersonalEmail));

               // FirstTimePassword is optional in the same way: a null or empty value skips both
               // length checks.
               RuleFor(p => p.FirstTimePassword).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE")
                                                .Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY").When(p => !string.IsNullOrEmpty(p.FirstTimePassword));
           });
        }

        /// <summary>
        /// Runs every rule registered in the constructor and returns the collected
        /// ValidationResult. Failures come back as entries with message keys; no exception is
        /// thrown for them here.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(ProductOfNLIVehicle entity)
        {
            return Validate(entity);
        }
    }
}
