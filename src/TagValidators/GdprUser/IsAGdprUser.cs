/*
 * Validates a GdprUser entity. The constructor registers the rules once, and IsSatisfiedby runs
 * them through Validate. Every rule depends on the entity's exact runtime type, and the login
 * check reads the security context rather than the entity.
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

public class IsAGdprUser : ITagSpecificValidator<GdprUser>
{
    private readonly IValidationRepository validationRepository;
    private readonly ISecurityContextProvider siteToken;
    public IsAGdprUser(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
        this.validationRepository = validationRepository;
        this.siteToken = siteToken;
        // GetType() matches only GdprUser itself, so a derived type skips every rule and validates
        // with no errors.
        When(model => model.GetType() == typeof(GdprUser), () =>
        {
            // IsLoginUser ignores the ItemId value, so this fails only when the context has no
            // UserId.
            RuleFor(model => model.ItemId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("YOU_ARE_NOT_LOGGED_IN")
            ;
            RuleFor(p => p.UserId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING")
            ;
            // The When covers both checks, so a null or empty UserPnr passes with no message.
            RuleFor(p => p.UserPnr)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .When(p => !string.IsNullOrEmpty(p.UserPnr), ApplyConditionTo.AllValidators)
            ;
        });
    }

    private bool IsLoginUser(EntityBase arg1, string arg2)
    {
        return siteToken.GetSecurityContext().UserId != null;
    }

    public override ValidationResult IsSatisfiedby(GdprUser entity)
    {
        return Validate(entity);
    }
}
