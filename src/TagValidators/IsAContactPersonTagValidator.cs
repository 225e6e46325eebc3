/*
 * Validates a contact person. Last name, first name, email, first address line and designation
 * must be non-empty, and the designation must also equal the name of a Designation enum member.
 * The constructor registers these rules, and IsSatisfiedby runs them through base.Validate.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using System;

namespace TagValidators;

public class IsAContactPersonTagValidator : ITagSpecificValidator<Person>
{
    private readonly IValidationRepository validationRepository;
    private readonly ISecurityContextProvider siteToken;

    public IsAContactPersonTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
        this.validationRepository = validationRepository;
        this.siteToken = siteToken;

        RuleFor(model => model.LastName).NotEmpty().WithMessage("LASTNAME_REQUIRED");
        RuleFor(model => model.FirstName).NotEmpty().WithMessage("FIRSTNAME_REQUIRED");
        RuleFor(model => model.Email).NotEmpty().WithMessage("EMAIL_REQUIRED");
        RuleFor(model => model.AddressLine1).NotEmpty().WithMessage("ADDRESS_REQUIRED");
        RuleFor(model => model.Designation).NotEmpty().WithMessage("DESIGNATION_REQUIRED")
            .Must(isValidDesignation).WithMessage("INVALID_DESIGNATION");
    }

    /// <summary>
    /// Compares the string with each enum member's name using exact, case-sensitive equality. A
    /// null, empty or differently cased value finds no match and returns false, so an empty
    /// designation fails this check too.
    /// </summary>
    private bool isValidDesignation(string designation)
    {
        Type enumType = typeof(Designation);
        var enumValues = enumType.GetEnumValues();
        foreach (var value in enumValues)
        {
            if (value.ToString() == designation)
            {
                return true;
                
            }
        }
        return false;
    }

    public override FluentValidation.Results.ValidationResult IsSatisfiedby(Person entity)
    {
        return base.Validate(entity);
    }
}
