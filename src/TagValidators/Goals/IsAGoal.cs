/*
 * Validates a Goals entity. The constructor registers the rules once, and IsSatisfiedby runs them
 * through Validate. All rules apply only when the runtime type is exactly Goals. The login rule
 * reads the shared security context. The other rules check single properties, and the optional
 * ones are skipped when empty or NaN.
 */
using FluentValidation;
using FluentValidation.Results;
using FluentValidation.Validators;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators;

public class IsAGoal : ITagSpecificValidator<Goals>
{
    private readonly IValidationRepository validationRepository;
    private readonly ISecurityContextProvider siteToken;
    public IsAGoal(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
        this.validationRepository = validationRepository;
        this.siteToken = siteToken;
        // An instance of a type derived from Goals fails this exact-type test, so none of the
        // rules run and the result has no errors.
        When(model => model.GetType() == typeof(Goals), () =>
        {
            // The predicate ignores the entity and ItemId, so any ItemId passes while the context
            // holds a UserId.
            RuleFor(model => model.ItemId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("YOU_ARE_NOT_LOGGED_IN")
            ;
            // StopOnFirstFailure ends the chain at the first failing check, so each property
            // reports at most one message; a Title failing IsValid gets only ERR_MSG_REQUIRED.
            RuleFor(p => p.Title)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
            ;
            RuleFor(p => p.PersonId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_ARRAY")
            ;
            // The When guards both checks, so a NaN Age is accepted without messages, while any
            // other value runs IsValidInt and then IsPositiveIntValue.
            RuleFor(p => p.Age)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .When(p => !double.IsNaN(p.Age), ApplyConditionTo.AllValidators)
            ;
            RuleFor(p => p.Year)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .When(p => !double.IsNaN(p.Year), ApplyConditionTo.AllValidators)
            ;
            // Empty or null Description skips all three length checks; a non-empty one stops at
            // the first check it fails.
            RuleFor(p => p.Description)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinThree).WithMessage("ERR_MSG_MIN_LENGTH_THREE")
                .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY")
                .When(p => !string.IsNullOrEmpty(p.Description), ApplyConditionTo.AllValidators)
            ;
            // The null test comes first in the && so .Value is never read on a null GoalValue;
            // null or NaN skips both checks.
            RuleFor(p => p.GoalValue)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidDouble).WithMessage("ERR_MSG_DOUBLE")
                .Must(ValidatorHelpers.IsPositiveValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .When(p => (p.GoalValue != null) && !double.IsNaN(p.GoalValue.Value), ApplyConditionTo.AllValidators)
            ;
            // Only presence is checked here, with no type or range rule.
            RuleFor(p => p.GoalsCategory)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
            ;
            RuleFor(p => p.ModifierName)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .When(p => !string.IsNullOrEmpty(p.ModifierName), ApplyConditionTo.AllValidators)
            ;
        });
    }

    private bool IsLoginUser(EntityBase arg1, string arg2)
    {
        // GetSecurityContext is called on each validation, so the result follows whichever context
        // is current then.
        return siteToken.GetSecurityContext().UserId != null;
    }

    /// <summary>
    /// Returns every failure from the rules registered in the constructor, one at most per property
    /// chain.
    /// </summary>
    public override ValidationResult IsSatisfiedby(Goals entity)
    {
        return Validate(entity);
    }
}
