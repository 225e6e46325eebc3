/*
 * Validates a ProjectSite before it is accepted. The constructor registers rules requiring a
 * logged-in caller, a non-empty site name, city, zip and address, and length limits on the name
 * and address. IsSatisfiedby runs all of these rules through Validate and returns the collected
 * result.
 */
using System.Linq;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.GraphQL.TagValidator;
using FluentValidation;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.GraphQL.Entity;
using System.Net.Mail;


namespace TagValidators
{
    public class IsValidProjectSite : ITagSpecificValidator<ProjectSite>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;
        private readonly IRepository repository;


        public IsValidProjectSite(IValidationRepository validationRepository, ISecurityContextProvider siteToken, IRepository repo)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;
            repository = repo;


            // The login check ignores the site name and reads only the current security context.
            // Each RuleFor is a separate chain, so if this check fails, the field rules below
            // still run.
            RuleFor(model => model.SiteName).Cascade(CascadeMode.StopOnFirstFailure)
           .Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidProjectSite)");

            RuleFor(model => model.SiteName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Site name require (IsValidProjectSite)");

            // A null name passes this check, so a missing name is reported only once, by the
            // NotNull rule above. A 51-character name fails here.
            RuleFor(model => model.SiteName).Must(siteName => siteName is null || siteName.Length <= 50).WithMessage("Site name length should not be greater than 50");

            RuleFor(model => model.City).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("City require (IsValidProjectSite)");

            RuleFor(model => model.Zip).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Zip require (IsValidProjectSite)");

            RuleFor(model => model.SiteAddress).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("site address require (IsValidProjectSite)");

            RuleFor(model => model.SiteAddress).Must(address => address is null || address.Length <= 256).WithMessage("Address length should not be greater than 256");

        }

        /// <summary>
        /// Both arguments are ignored; the result depends only on whether the security context has
        /// a UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId is not null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(ProjectSite entity)
        {
            return Validate(entity);
        }

        /// <summary>
        /// Finds the Project whose ItemId equals the site's ProjectId. Returns false if the site
        /// starts before that project or ends after it; if no project is found, returns true.
        /// </summary>
        private bool IsValidTimeDuration(ProjectSite site)
        {
            Project project = repository.GetItem<Project>(p => p.ItemId == site.ProjectId);
            if (project is not null)
            {
                if (project.StartDate > site.StartDate)
                    return false;
                if (project.EndDate < site.EndDate)
                    return false;
            }
            return true;
        }
    }
}
