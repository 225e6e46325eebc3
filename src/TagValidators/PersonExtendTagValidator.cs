/*
 * Validates a Person's fields. First and last name are required and capped at 50 characters, the
 * display name is required and capped at 100, the phone number is optional but at most 15, and
 * email and roles are required. IsSatisfiedby just runs Validate and returns its result.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators;

public class PersonExtendTagValidator : ITagSpecificValidator<Person>
{
    private readonly IValidationRepository validationRepository;
    private readonly ISecurityContextProvider siteToken;

    public PersonExtendTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
        this.validationRepository =validationRepository;
        this.siteToken =siteToken;
        // Each WithMessage applies to the check just before it, so the REQUIRED text covers only
        // NotEmpty and the limit text only MaximumLength.
        RuleFor(p => p.FirstName)
          .NotEmpty()
          .WithMessage("FirstName_REQUIRED")
          .MaximumLength(50)
          .WithMessage("Maximum character limit is 50");

        RuleFor(p => p.LastName)
          .NotEmpty()
          .WithMessage("LastName_REQUIRED")
          .MaximumLength(50)
          .WithMessage("Maximum character limit is 50");

        RuleFor(p => p.DisplayName)
          .NotEmpty()
          .WithMessage("DISPLAYName_REQUIRED")
          .MaximumLength(100)
          .WithMessage("Maximum character limit is 100");

        // No NotEmpty here, so a null or empty phone number passes; MaximumLength does not fail on
        // null.
        RuleFor(p => p.PhoneNumber)
          .MaximumLength(15)
          .WithMessage("Maximum character limit is 15");

        RuleFor(p => p.Email)
          .NotEmpty()
          .WithMessage("EMAIL_REQUIRED");

        // NotEmpty fails when Roles is null, empty or its default value.
        RuleFor(p => p.Roles)
          .NotEmpty()
          .WithMessage("ROLE_REQUIRED");
    }

    public override FluentValidation.Results.ValidationResult IsSatisfiedby(Person entity)
    {
        return Validate(entity);
    }

}
