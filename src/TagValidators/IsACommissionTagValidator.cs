/*
 * Validates Commission entities under the tag-validator contract. The constructor stores the
 * repository and security context but registers no rules, so IsSatisfiedby returns whatever
 * base.Validate produces without any rule defined here.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using FluentValidation;

namespace TagValidators;

public class IsACommissionTagValidator : ITagSpecificValidator<Commission>
{
    private readonly IValidationRepository validationRepository;
    private readonly ISecurityContextProvider siteToken;

    public IsACommissionTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
        this.validationRepository = validationRepository;
        this.siteToken = siteToken;
    }

    public override FluentValidation.Results.ValidationResult IsSatisfiedby(Commission entity)
    {
        return base.Validate(entity);
    }
}
