/*
 * Validates an application-basket entity by checking for a logged-in user and then for required
 * values on the application, category and subcategory fields, all run through IsSatisfiedby.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators;

public class IsASnApplicationBasket: ITagSpecificValidator<SnApplicationBasket>
{
    private readonly IValidationRepository validationRepository;

    private readonly ISecurityContextProvider siteToken;

    public IsASnApplicationBasket(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
        this.validationRepository = validationRepository;
        this.siteToken = siteToken;

        // The exact type comparison means subclasses of SnApplicationBasket skip every rule below.
        When(model => model.GetType() == typeof(SnApplicationBasket), () =>
        {
            // This rule and the next target the same property but are separate chains, so a
            // logged-out request can also report ERR_MSG_REQUIRED.
            RuleFor(model => model.SnApplicationId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("YOU_ARE_NOT_LOGGED_IN");
            RuleFor(p => p.SnApplicationId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidGuid)
                .WithMessage("ERR_MSG_REQUIRED");
            RuleFor(p => p.CategoryId)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidGuid)
                .WithMessage("ERR_MSG_REQUIRED");
            RuleFor(p => p.Category)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid)
                .WithMessage("ERR_MSG_REQUIRED");
            RuleFor(p => p.SubCategory)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid)
                .WithMessage("ERR_MSG_REQUIRED");

        });
    }

    /// <summary>
    /// Ignores both the entity and the property value, and passes only when the current security
    /// context carries a non-null UserId.
    /// </summary>
    private bool IsLoginUser(EntityBase arg1, string arg2)
    {
        return siteToken.GetSecurityContext().UserId != null;
    }

    /// <summary>
    /// Returns the full FluentValidation result for all the rules above rather than a single pass
    /// or fail flag.
    /// </summary>
    public override FluentValidation.Results.ValidationResult IsSatisfiedby(SnApplicationBasket entity)
    {
        return Validate(entity);
    }
}
