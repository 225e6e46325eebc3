/*
 * Validates a Connection by checking three things: the caller is logged in, ParentEntityID loads
 * as a Person, and ChildEntityID loads as a ProjectManager through the validation repository. Each
 * check is its own rule, and StopOnFirstFailure applies only inside a rule's chain, not across
 * rules. IsSatisfiedby just calls Validate and returns the combined ValidationResult.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.Entity;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class PersonOfProjectManager : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public PersonOfProjectManager(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // IsLoginUser receives the Connection and its ChildEntityID but takes its answer from
            // siteToken.UserId alone.
            RuleFor(model => model.ChildEntityID)
          .Cascade(CascadeMode.StopOnFirstFailure)
          .Must(IsLoginUser)
          .WithMessage("You are not LoggedIn user");

            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("There is no project for this parent id (PersonOfProjectManager)");

            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist)
                .WithMessage("There is no project manager for this child id (PersonOfProjectManager)");
        }

        private bool ParentExist(EntityBase arg1)
        {
            var p = arg1 as Connection;
            // Returns true only when the repository yields a non-null Person. A missing item, or
            // one of another type, fails through the as-cast.
            var parent = validationRepository.GetFullItemById(p.ParentEntityID, "Person", typeof(Person)) as Person;
            if (parent == null)
            {
                return false;
            }
            return true;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var p = arg1 as Connection;
            // The child id is resolved with the ProjectManager type name and Type, in the same way
            // as the parent lookup.
            var child = validationRepository.GetFullItemById(p.ChildEntityID, "ProjectManager", typeof(ProjectManager)) as ProjectManager;
            if (child == null)
            {
                return false;
            }
            return true;
        }

        private bool IsLoginUser(Dalsalix.Ecap.Entity.EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
