/*
 * Validates a Connection that links an audit (parent) to an internal manager stored as a Person
 * (child). Rules apply only when the entity's runtime type is exactly Connection; any other
 * EntityBase yields an empty, valid result. Otherwise three independent rules run: a logged-in
 * caller, the ParentExist check, and a repository lookup that must find a Person for the child id,
 * each adding its own message on failure.
 */
using FluentValidation;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Entities.PrimaryEntities.StorageService;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.Entities.PrimaryEntities.DataStore;
using Selise.Ecap.Entities.PrimaryEntities.Structure;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
  public partial class InternalManagerOfAudit : ITagSpecificValidator
  {
    private readonly IValidationRepository validationRepository;
    private readonly ISecurityContextProvider siteToken;

    public InternalManagerOfAudit(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
      this.validationRepository = validationRepository;
      this.siteToken = siteToken;

      // The exact type comparison lets a derived type skip validation entirely, and it keeps the
      // (Connection) casts in the rules below from throwing.
      When(model => model.GetType() == typeof(Connection), () =>
      {
        // Each RuleFor is its own chain, so StopOnFirstFailure here does not stop the other two
        // rules; a caller who is not logged in can get all three messages at once.
        RuleFor(model => ((Connection)model).ChildEntityID)
        .Cascade(CascadeMode.StopOnFirstFailure)
        .Must(IsLoginUser)
          .WithMessage("You are not LoggedIn user");

        RuleFor(model => ((Connection)model))
          .Cascade(CascadeMode.StopOnFirstFailure)
          .Must(ParentExist).WithMessage("There is no audit for this parent id");

        RuleFor(model => ((Connection)model))
          .Cascade(CascadeMode.StopOnFirstFailure)
          .Must(ChildExist).WithMessage("There is no internal manager for this child id");
      });
    }

    bool ChildExist(EntityBase arg1)
    {
      Connection connection = arg1 as Connection;
      // A null lookup result fails the rule and any found Person passes; no further field is
      // checked.
      var internalManager = validationRepository.GetFullItemById(connection.ChildEntityID, nameof(Person), typeof(Person));
      if (internalManager == null) return false;
      return true;
    }

    bool NotSameId(EntityBase arg1)
    {
      Connection connection = arg1 as Connection;
      return connection.ParentEntityID != connection.ChildEntityID;
    }

    bool IsNotNullOrEmpty(string arg)
    {
      return !string.IsNullOrEmpty(arg);
    }

    bool IsLoginUser(EntityBase arg1, string arg2)
    {
      var token = siteToken.GetSecurityContext();
      return token.UserId != null;
    }

    /// <summary>
    /// Validate runs the rules registered in the constructor against the given entity.
    /// </summary>
    public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
    {
      return this.Validate(entity);
    }
  }
}
