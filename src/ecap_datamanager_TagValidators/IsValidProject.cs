/*
 * Validates a Project: the constructor registers a login check plus required and 50-character
 * rules for ProjectName and ClientName, and IsSatisfiedby runs them all and returns every failure
 * at once. The class also holds an IRepository for a check that compares the project's dates with
 * those of its sites.
 */
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;

namespace TagValidators
{
    public class IsValidProject : ITagSpecificValidator<Project>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;
        private readonly IRepository repository;

        public IsValidProject(IValidationRepository validationRepository, ISecurityContextProvider siteToken, IRepository repo)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;
            repository = repo;

            // Only the presence of a user id in the security context decides this rule; the
            // project name itself is not inspected.
            RuleFor(model => model.ProjectName).Cascade(CascadeMode.Stop)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidProject)");

            RuleFor(model => model.ProjectName).Cascade(CascadeMode.Stop)
	            .NotNull().NotEmpty().WithMessage("Project name require (IsValidProject)");

            RuleFor(model => model.ClientName).Cascade(CascadeMode.Stop)
	            .NotNull().NotEmpty().WithMessage("ClientName name require (IsValidProject)");

            // Null passes so that a missing name is reported only by the required rule; 50
            // characters pass, 51 fail.
            RuleFor(model => model.ProjectName).Must(name => (name == null) || !(name.Length > 50))
            .WithMessage("Project name length should not be greater than 50");

            RuleFor(model => model.ClientName).Must(name => (name == null) || !(name.Length > 50))
            .WithMessage("Client name length should not be greater than 50");
        }

        public override ValidationResult IsSatisfiedby(Project entity)
        {
            return Validate(entity);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Loads every ProjectSite whose ProjectId equals this project's ItemId and returns false
        /// at the first site that starts before the project or ends after it; with no sites it
        /// returns true. For a project running day 1 to 30, a site from day 5 to 31 fails on its
        /// end.
        /// </summary>
        private bool IsValidTimeDuration(Project project)
        {
            var allSiteOfProject = repository.GetItems<ProjectSite>(s => s.ProjectId == project.ItemId).ToList();

                if (allSiteOfProject != null && allSiteOfProject.Count > 0)
                {
                foreach (var site  in allSiteOfProject)
                {
                    if (site.StartDate < project.StartDate)
                        return false;
                    if (site.EndDate > project.EndDate)
                        return false;
                }
            }
            return true;
        }
    }
}
