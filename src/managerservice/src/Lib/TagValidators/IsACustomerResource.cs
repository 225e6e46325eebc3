/*
 * Validates a CustomerResource with FluentValidation. The constructor registers the rules once,
 * and IsSatisfiedby runs them through Validate and returns the collected result. Name, Type and
 * PersonId are required, while Size, Link, FileId, Category, Source and UniqueId are checked only
 * when they hold text. Each rule stops at its first failing check and reports that check's message
 * key.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System;

namespace TagValidators
{
  public class IsACustomerResource : ITagSpecificValidator<CustomerResource>
  {
    private readonly IValidationRepository validationRepository;
    /// <summary>
    /// Read on every call to IsLoginUser, so the login state is taken at validation time, not when
    /// the validator is built.
    /// </summary>
    private readonly ISecurityContextProvider siteToken;
    public IsACustomerResource(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
      this.validationRepository = validationRepository;
      this.siteToken = siteToken;

      // The exact type comparison means an instance of a subclass of CustomerResource gets none of
      // these rules and validates as passing.
      When(model => model.GetType() == typeof(CustomerResource), () =>
      {
        // This login check is its own rule on Name, so its Stop cascade does not block the Name
        // rule below. A request with no user can report both YOU_ARE_NOT_LOGGED_IN and a Name
        // error.
        RuleFor(model => model.Name).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");
        RuleFor(p => p.Name).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFiveHundred).WithMessage("ERR_MSG_MAX_LENGTH_FIVE_HUNDRED");
        RuleFor(p => p.Type).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");
        RuleFor(p => p.PersonId).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");

        // The trailing When covers every check in the chain, so a null or empty Size skips all of
        // them and passes.
        RuleFor(p => p.Size).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.Size));

        RuleFor(p => p.Link).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsValidSiteUrl).WithMessage("ERR_MSG_SITE_URL").When(p => !string.IsNullOrEmpty(p.Link));

        RuleFor(p => p.FileId).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING").When(p => !string.IsNullOrEmpty(p.FileId));

        RuleFor(p => p.Category).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.Category)); ;

        RuleFor(p => p.Source).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.Source)); ; ;

        RuleFor(p => p.UniqueId).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY").When(p => !string.IsNullOrEmpty(p.UniqueId));
      });
    }
    /// <summary>
    /// The result depends only on whether the current security context has a UserId. Neither the
    /// entity nor the Name value is looked at.
    /// </summary>
    private bool IsLoginUser(EntityBase arg1, string arg2)
    {
      return siteToken.GetSecurityContext().UserId != null;
    }
    /// <summary>
    /// Runs every rule registered in the constructor and returns all failures together.
    /// </summary>
    public override ValidationResult IsSatisfiedby(CustomerResource entity)
    {
      return Validate(entity);
    }
  }
}
