/*
 * Validates a Job before it may be published. It first runs the basic, profiled and general job
 * validators over the whole entity, then requires an exact "Active" status, a non-empty
 * advertisement archive and publications limited to known sites. IsSatisfiedby is the entry point
 * and returns FluentValidation's result with all collected messages.
 */
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators;

public class IsAPublishedJobTagValidator : ITagSpecificValidator<Job>
{
    private readonly IValidationRepository validationRepository;
    private readonly ISecurityContextProvider siteToken;

    public IsAPublishedJobTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
        this.validationRepository =validationRepository;
        this.siteToken =siteToken;
        // Stop-on-first-failure means a null or empty Job reports JOBDATA_REQUIRED and the basic
        // validator is never run against it.
        RuleFor(model => model)
            .Cascade(CascadeMode.StopOnFirstFailure)
            .NotEmpty()
            .WithMessage("JOBDATA_REQUIRED")
            .SetValidator(new IsABasicJobTagValidator(validationRepository, siteToken));

        RuleFor(model => model)
           .Cascade(CascadeMode.StopOnFirstFailure)
           .SetValidator(new IsAProfiledJobTagValidator(validationRepository, siteToken));

        RuleFor(model => model)
            .Cascade(CascadeMode.StopOnFirstFailure)
            .SetValidator(new IsAJobTagValidator(validationRepository, siteToken));

        RuleFor(model => model.Status)
            .Must(IsActiveJob)
            .WithMessage("INACTIVE_JOB_NOT_ALLOW_TO_PUBLISH");

        RuleFor(model => model.AdvertisementArchive)
            .NotEmpty()
            .WithMessage("NULL_ADVERTISED_JOB_NOT_ALLOW_TO_PUBLISH");

        RuleFor(model => model.Publications)
            .Must(IsPublicationsValid)
            .WithMessage("INVALID_PUBLICATIONS_DATA");
    }

    private bool IsPublicationsValid(List<AEPublication> arg)
    {
        // Site names are matched case-sensitively by List.Contains, so "Indeed" fails where
        // "InDeed" passes; an empty publication list passes this check, since All is true for no
        // elements.
        var publicationSites = new List<string> { "AddExpert", "InDeed", "MultiPosting" };
        var condition1 = arg.Select(i => i.PublishedOn).ToList().All(x => publicationSites.Contains(x));

        var condition2 = true;
        foreach (var item in arg.Where(i => i.PublishedOn == "InDeed"))
        {
            condition2 = CheckIndeedLevel(item.Data);
        }


        if (condition1)
            if (condition2)
                return true;
        return false;


    }

    private bool CheckIndeedLevel(string data)
    {
        // The Data of an InDeed publication must be one of these exact level names: "Medium"
        // passes, "medium" fails.
        var indeedLevels = new List<string>() { "Basic", "Light", "Medium", "Heavy" };
        return indeedLevels.Contains(data);
    }

    private bool IsActiveJob(string arg)
    {
        // Calling Equals on the literal means a null status simply returns false instead of
        // throwing.
        if ("Active".Equals(arg)) return true;
        return false;
    }

    public override FluentValidation.Results.ValidationResult IsSatisfiedby(Job entity)
    {
        return Validate(entity);
    }
}
