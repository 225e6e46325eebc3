/*
 * Checks that an Audit is submitted by a logged-in caller and carries a name. Rules run only when
 * the runtime type is exactly Audit, so every other entity, including an Audit subclass, yields no
 * errors.
 */
using FluentValidation;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
  public class IsValidAudit : ITagSpecificValidator
  {
    private readonly IValidationRepository validationRepository;
    private readonly ISecurityContextProvider siteToken;

    public IsValidAudit(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
      this.validationRepository = validationRepository;
      this.siteToken = siteToken;
      When(model => model.GetType() == typeof(Audit), () =>
      {
        RuleFor(model => ((Audit)model).AuditName)
        .Cascade(CascadeMode.StopOnFirstFailure)
        .Must(IsLoginUser)
          .WithMessage("You are not LoggedIn user");

          // A null name stops at NotNull, which reports the library's default message. The custom
          // text belongs only to NotEmpty, which also rejects whitespace; for example "  " fails
          // with "Audit name require".
          RuleFor(model => ((Audit)model).AuditName)
          .Cascade(CascadeMode.StopOnFirstFailure)
          .NotNull()
          .NotEmpty().WithMessage("Audit name require");
      });
    }

    bool IsLoginUser(EntityBase arg1, string arg2)
    {
      var token = siteToken.GetSecurityContext();
      return token.UserId != null;
    }

    public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
    {
      return this.Validate(entity);
    }
  }
}
