/*
 * Validates a ProductOfNLIVehicle's client and representative fields using FluentValidation rules
 * that are set up once in the constructor. Those rules sit inside one When condition, and
 * IsSatisfiedby runs them through Validate and returns the collected failures. Each property rule
 * chains predicates from ValidatorHelpers, and each predicate carries its own message string.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.Workflow;
using Dalsalix.Ecap.TagValidator;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsANonLifeInsureVehicleClientDetailsActivity : ITagSpecificValidator<ProductOfNLIVehicle>
    {
        public IsANonLifeInsureVehicleClientDetailsActivity()
        {
            // The check compares exact runtime types, so an instance of a class derived from
            // ProductOfNLIVehicle skips every rule below and comes back valid.
            When(model => model.GetType() == typeof (ProductOfNLIVehicle), () =>
            {
                // Under FluentValidation's default cascade behaviour, each Must in a chain still
                // runs after an earlier one fails, so one property can report more than one
                // message.
                RuleFor(p => p.FirstName).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                RuleFor(p => p.LastName).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                // The date fields get only a single predicate, so the message for any failing date
                // is ERR_MSG_REQUIRED.
                RuleFor(p => p.DateOfBirth).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.Citizenship).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO");

                RuleFor(p => p.RepresentativeFirstName).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                RuleFor(p => p.RepresentativeLastName).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                RuleFor(p => p.RepresentativeDateOfBirth).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.RepresentativeStreet).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                RuleFor(p => p.RepresentativePostalCode).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                // RepresentativePlace uses the three-character minimum, while the other
                // representative text fields shown here use the two-character one.
                RuleFor(p => p.RepresentativePlace).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                // The email check sits between the required check and the length check, so an
                // empty address may report both ERR_MSG_REQUIRED and ERR_MSG_EMAIL.
                RuleFor(p => p.RepresentativeEmail).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_EMAIL")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                RuleFor(p => p.RepresentativePhoneNumber).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                // Here and in the rules that follow, no IsValid check comes first, so whether an
                // empty value passes depends only on the chained predicates.
                RuleFor(p => p.PEPRelation).Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                RuleFor(p => p.FATCAUSCoverType).Must(ValidatorHelpers.IsLengthMinTwo)
                    .WithMessage("ERR_MSG_MIN_LENGTH_TWO");


                // PersonalEmail has no required check, unlike RepresentativeEmail above.
                RuleFor(p => p.PersonalEmail).Must(ValidatorHelpers.isValidEmail).WithMessage("ERR_MSG_EMAIL")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                RuleFor(p => p.FirstTimePassword).Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE")
                    .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
            });
        }

        /// <summary>
        /// The rules were registered when the object was built, so one instance can be reused for
        /// many entities.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(ProductOfNLIVehicle entity)
        {
            // Validate applies the constructor's rules to entity, and the failures in the result
            // carry the WithMessage strings.
            return Validate(entity);
        }
    }
}
