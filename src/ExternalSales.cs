/*
 * Checks that a user is signed in before a Connection entity is accepted, using the security
 * context's user ID. IsSatisfiedby returns the outcome of the constructor's rules.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SAA;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators;

public class ExternalSales : ITagSpecificValidator
{
    private readonly ISecurityContextProvider siteToken;
    private readonly IValidationRepository validationRepository;

    public ExternalSales(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
        this.siteToken = siteToken;
        this.validationRepository = validationRepository;

        // Only an entity whose runtime type is exactly Connection is checked; any other entity,
        // including a derived type, validates with no errors.
        When(model => model.GetType() == typeof(Connection)
            , () =>
            {

                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            });
    }


    /// <summary>
    /// The entity and ParentEntityID value passed in go unused, and a null UserId fails the rule.
    /// </summary>
    private bool IsLoginUser(EntityBase arg1, string arg2)
    {
        return siteToken.GetSecurityContext().UserId != null;
    }

    public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
    {
        return Validate(entity);
    }
}
