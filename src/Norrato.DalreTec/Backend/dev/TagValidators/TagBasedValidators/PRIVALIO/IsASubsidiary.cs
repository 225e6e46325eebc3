/*
 * Checks an SLPCOrganization before it is accepted. The caller must be logged in, and each contact
 * and address field must pass a chain of presence, format and length checks from ValidatorHelpers.
 * The constructor registers every rule with FluentValidation, and IsSatisfiedby runs them all
 * through Validate, so the result collects failures from all fields. Each chain uses
 * CascadeMode.Stop, so a field reports at most one message: the first check it fails.
 */
#nullable disable
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.SLPC;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO;
public class IsASubsidiary : ITagSpecificValidator<SLPCOrganization>
{
    private readonly IValidationRepository _validationRepository;
    private readonly ISecurityContextProvider _siteToken;

    public IsASubsidiary(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
        _validationRepository = validationRepository;
        _siteToken = siteToken;
        // ItemId's value is never inspected here; the rule only hangs the login check on it, and
        // that check reads the current security context instead.
        RuleFor(model => model.ItemId).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsASubsidiary)");
        // Order matters under CascadeMode.Stop: a missing Name yields only the required message,
        // and neither length check runs on it.
        RuleFor(model => model.Name).Cascade(CascadeMode.Stop)
            .Must(ValidatorHelpers.IsString).WithMessage("Name is a required field (IsASubsidiary)")
             .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("Minimum length of Name is one (IsASubsidiary)")
            .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("Maximum length of Name is 250 (IsASubsidiary)");
        RuleFor(model => model.CompetencyCenterList).Cascade(CascadeMode.Stop)
            .Must(ValidatorHelpers.IsValidStringArray).WithMessage("CompetencyCenterList is a required field (IsASubsidiary)");
        // Email format is checked before length, so an invalid address longer than 250 characters
        // reports the format error and not the length error.
        RuleFor(model => model.Email).Cascade(CascadeMode.Stop)
            .Must(ValidatorHelpers.IsString).WithMessage("Email is a required field (IsASubsidiary)")
             .Must(ValidatorHelpers.IsValidEmail).WithMessage("Email is not valid (IsASubsidiary)")
            .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("Maximum length of Email is 250 (IsASubsidiary)");
        // Phone, Address and PostalCode have no minimum-length step, unlike Name, City and
        // Country; Phone's maximum is 20 rather than 250.
        RuleFor(model => model.Phone).Cascade(CascadeMode.Stop)
            .Must(ValidatorHelpers.IsString).WithMessage("Phone number is a required field (IsASubsidiary)")
            .Must(ValidatorHelpers.IsLengthMaxTwenty).WithMessage("Maximum length of name is 20 (IsASubsidiary)");
        RuleFor(model => model.Address).Cascade(CascadeMode.Stop)
            .Must(ValidatorHelpers.IsString).WithMessage("Address is a required field (IsASubsidiary)")
            .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("Maximum length of Address is 250 (IsASubsidiary)");
        RuleFor(model => model.PostalCode).Cascade(CascadeMode.Stop)
            .Must(ValidatorHelpers.IsString).WithMessage("PostalCode is a required field (IsASubsidiary)")
            .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("Maximum length of PostalCode is 250 (IsASubsidiary)");
        RuleFor(model => model.City).Cascade(CascadeMode.Stop)
            .Must(ValidatorHelpers.IsString).WithMessage("City is a required field (IsASubsidiary)")
            .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("Minimum lenght of City is one (IsASubsidiary)")
            .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("Maximum length of City is 250 (IsASubsidiary)");
        RuleFor(model => model.Country).Cascade(CascadeMode.Stop)
            .Must(ValidatorHelpers.IsString).WithMessage("Country is a required field (IsASubsidiary)")
            .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("Minimum lenght of Country is one (IsASubsidiary)")
            .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("Maximum length of Country is 250 (IsASubsidiary)");
    }
    /// <summary>
    /// Ignores both arguments, the validated entity and the ItemId value, and passes whenever the
    /// security context carries a non-null UserId.
    /// </summary>
    private bool IsLoginUser(EntityBase arg1, string arg2)
    {
        return _siteToken.GetSecurityContext().UserId != null;
    }

    /// <summary>
    /// Runs every rule registered in the constructor and returns all failures together, not only
    /// the first one found.
    /// </summary>
    public override ValidationResult IsSatisfiedby(SLPCOrganization entity)
    {
        return Validate(entity);
    }
}
