/*
 * Validates a FieldOfWork used as a criterion. Title, TitleDE, TitleFR, Parent and Order must be
 * set, and the parent must be the literal root or the ItemId of a FieldOfWork already in the
 * repository. The constructor registers the rules, and IsSatisfiedby runs them.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using FluentValidation;
using System.Linq;

namespace TagValidators;

public class IsACriteriaTagValidator : ITagSpecificValidator<FieldOfWork>
{
    private readonly IValidationRepository validationRepository;
    private readonly ISecurityContextProvider siteToken;

    public IsACriteriaTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
        this.validationRepository = validationRepository;
        this.siteToken = siteToken;

        RuleFor(model => model.Title).NotEmpty().WithMessage("TITLE_REQUIRED");
        RuleFor(model => model.TitleDE).NotEmpty().WithMessage("TITLEDE_REQUIRED");
        RuleFor(model => model.TitleFR).NotEmpty().WithMessage("TITLEFR_REQUIRED");
        RuleFor(model => model.Parent).NotEmpty().WithMessage("PARENT_REQUIRED")
            .Must(IsValidParent).WithMessage("NOT_VALID_PARENT");
        // NotEmpty rejects the default value of the property's type, so a numeric Order of 0 fails
        // here.
        RuleFor(model => model.Order).NotEmpty().WithMessage("ORDER_REQUIRED");
    }

    private bool IsValidParent(string arg)
    {
        // The exact, case-sensitive string root marks a top-level item and skips the repository
        // lookup. Any other value must match an existing ItemId.
        if (arg == "root")
        {
            return true;
        }

        return validationRepository.GetItems<FieldOfWork>(i => i.ItemId == arg).Any();
    }

    public override FluentValidation.Results.ValidationResult IsSatisfiedby(FieldOfWork entity)
    {
        return base.Validate(entity);
    }
}
