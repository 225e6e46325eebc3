/*
 * Validates an Employment record with FluentValidation rules that the constructor declares once
 * and IsSatisfiedby runs. Designation, Industry, CompanyName, Type and EmployedSince are required.
 * EmployedTill is checked only while the person is not still working. PersonId and the three
 * employer address fields are checked only when they hold text. Each rule chain keeps running
 * after a failure, so one property can report several message keys in a single result.
 */
using FluentValidation;
using Microsoft.Extensions.Logging;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators;

public class IsAEmployment : ITagSpecificValidator<Employment>
{
    private readonly IValidationRepository validationRepository;
    private readonly ILogger<IsAEmployment> ecapLogger;
    private readonly ISecurityContextProvider siteToken;

    public IsAEmployment(IValidationRepository validationRepository, ILogger<IsAEmployment> ecapLogger, ISecurityContextProvider siteToken)
    {
        this.validationRepository = validationRepository;
        this.ecapLogger = ecapLogger;
        this.siteToken = siteToken;
        // The exact type comparison means an instance of a class derived from Employment skips
        // every rule below and validates with no errors.
        When(model => model.GetType() == typeof(Employment), () =>
        {
            // CascadeMode.Continue runs all three checks even after one fails, so a bad
            // Designation can return several keys at once rather than only the first.
            RuleFor(p => p.Designation).Cascade(CascadeMode.Continue).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
            RuleFor(p => p.Industry).Cascade(CascadeMode.Continue).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
            RuleFor(p => p.CompanyName).Cascade(CascadeMode.Continue).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxThirty).WithMessage("ERR_MSG_MAX_LENGTH_THIRTY");
            RuleFor(p => p.Type).Cascade(CascadeMode.Continue).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
            // NotNull comes first so that a null date reports ERR_MSG_REQUIRED, and under Continue
            // the IsValidDateTime check still runs afterwards.
            RuleFor(p => p.EmployedSince).Cascade(CascadeMode.Continue).NotNull().WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");

            // ApplyConditionTo.AllValidators lets IsStillWorking gate the whole chain. For
            // example, a current job with a null end date passes with no EmployedTill error.
            RuleFor(p => p.EmployedTill).Cascade(CascadeMode.Continue).NotNull().WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE")
                .When(p => !p.IsStillWorking, ApplyConditionTo.AllValidators);

            // This field is optional: a null or empty PersonId skips the check, and any other text
            // must pass IsValidGuid.
            RuleFor(p => p.PersonId).Cascade(CascadeMode.Continue).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_VALID_DATE")
                .When(p => !string.IsNullOrEmpty(p.PersonId), ApplyConditionTo.AllValidators);

            // The same optional pattern covers the street, postcode and address fields. Once a
            // field is non-empty, it must pass both length checks.
            RuleFor(p => p.EmployerStreet).Cascade(CascadeMode.Continue).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                .When(p => !string.IsNullOrEmpty(p.EmployerStreet), ApplyConditionTo.AllValidators);

            RuleFor(p => p.EmployerPostcode).Cascade(CascadeMode.Continue).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                .When(p => !string.IsNullOrEmpty(p.EmployerPostcode), ApplyConditionTo.AllValidators);

            RuleFor(p => p.EmployerAddress).Cascade(CascadeMode.Continue).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                .When(p => !string.IsNullOrEmpty(p.EmployerAddress), ApplyConditionTo.AllValidators);
        });
    }
    private bool IsLoginUser(EntityBase arg1, string arg2)
    {
        // The shape matches a Must predicate taking the entity and the property value. It ignores
        // both and only reports whether the current security context carries a UserId.
        return siteToken.GetSecurityContext().UserId != null;
    }

    /// <summary>
    /// Runs every rule registered in the constructor against the entity and gathers all failures
    /// into one ValidationResult.
    /// </summary>
    public override FluentValidation.Results.ValidationResult IsSatisfiedby(Employment entity)
    {
        return Validate(entity);
    }
}
