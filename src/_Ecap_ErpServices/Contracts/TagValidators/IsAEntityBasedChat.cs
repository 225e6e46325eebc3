/*
 * Validates an EntityBasedChat with FluentValidation rules that the constructor declares and
 * IsSatisfiedby runs. All four properties are required. TopicName and TopicEntityName are
 * length-bounded, TopicId must pass the Guid check, and Recipients must pass the array and
 * Guid-array checks. Each chain uses CascadeMode.Continue, so one property can report several
 * keys.
 */
using FluentValidation;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators;

public class IsAEntityBasedChat : ITagSpecificValidator<EntityBasedChat>
{
    private readonly IValidationRepository validationRepository;
    private readonly ISecurityContextProvider siteToken;

    public IsAEntityBasedChat(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
        this.validationRepository = validationRepository;
        this.siteToken = siteToken;
        // The rules apply only when the runtime type is exactly EntityBasedChat, so a derived
        // instance passes with no errors.
        When(model => model.GetType() == typeof(EntityBasedChat), () =>
        {
            RuleFor(p => p.TopicName).Cascade(CascadeMode.Continue).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFiveHundred).WithMessage("ERR_MSG_MAX_LENGTH_FIVE_HUNDRED");
            RuleFor(p => p.TopicEntityName).Cascade(CascadeMode.Continue).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
            RuleFor(p => p.TopicId).Cascade(CascadeMode.Continue).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_PROPOSED_USERID");
            // The three checks run in the order IsValid, IsValidArray, IsValidGuidArray, and every
            // one runs even if an earlier one has failed.
            RuleFor(p => p.Recipients).Cascade(CascadeMode.Continue).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY").Must(ValidatorHelpers.IsValidGuidArray).WithMessage("ERR_MSG_STRING_ARRAY");
        });
    }
    private bool IsLoginUser(EntityBase arg1, string arg2)
    {
        // Ignores both arguments and reports only whether the current security context has a
        // UserId.
        return siteToken.GetSecurityContext().UserId != null;
    }

    public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBasedChat entity)
    {
        // Runs the constructor's rules and returns every failure together.
        return Validate(entity);
    }
}
