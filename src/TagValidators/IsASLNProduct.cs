using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.SLSN;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators;

public class IsASLNProduct : ITagSpecificValidator<SOLTEDEXProduct>
{
    private readonly IValidationRepository validationRepository;
    private readonly ISecurityContextProvider siteToken;
    public IsASLNProduct(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
        this.validationRepository = validationRepository;
        this.siteToken = siteToken;

        // The check is skipped for subclasses of SOLTEDEXProduct, because only an exact runtime
        // type match runs it.
        When(model => model.GetType() == typeof(SOLTEDEXProduct), () =>
        {
            RuleFor(f => f).Custom((arg1, arg2) =>
            {
                // The entity's own data is never examined, so the outcome depends only on the
                // current security context.
                if (!IsLoginUser(arg1, null))
                {
                    arg2.AddFailure("User is not logged in.");
                }
            });
        });
       
    }

    private bool IsLoginUser(EntityBase arg1, string arg2)
    {
        // Ignores both parameters; the security context is read each time validation runs, not
        // when the validator is constructed.
        return siteToken.GetSecurityContext().UserId != null;
    }
    public override ValidationResult IsSatisfiedby(SOLTEDEXProduct entity)
    {
        // Runs the rule registered in the constructor and returns its failures.
        return Validate(entity);
    }
}
