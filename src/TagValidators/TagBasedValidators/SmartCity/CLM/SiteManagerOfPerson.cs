/*
 * Checks that a Connection's ParentEntityID resolves to a Person and its ChildEntityID to a
 * SiteManager, and that a user is signed in. Three rules are registered in the constructor: the
 * UserId check, then the parent lookup, then the child lookup, each existence rule issuing one
 * GetFullItemById call. IsSatisfiedby delegates to the inherited Validate and hands back its
 * result.
 */
using FluentValidation;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.IoT;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class SiteManagerOfPerson : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Supplies the UserId that the login rule tests.
        /// </summary>
        private readonly SecurityContext siteToken;

        public SiteManagerOfPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // Each rule keeps its own cascade, so both existence checks still run after a login
            // failure.
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(model => ParentExist(model)).WithMessage("There is no SiteManager for this parent id(SiteManager-Of-Person)");
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(model => ChildExist(model)).WithMessage("There is no Person for this child id(SiteManager-Of-Person)");
        }

        /// <summary>
        /// The parent id is looked up under the "Person" entity name, and a null return fails the
        /// rule.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            var parentEntity = (Person)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person));
            return parentEntity != null;
        }
        private bool ChildExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            // The child id is looked up as a SiteManager, and a non-SiteManager return would throw
            // at the cast.
            var childEntity = (SiteManager)validationRepository.GetFullItemById(connection.ChildEntityID, "SiteManager", typeof(SiteManager));
            return childEntity != null;
        }

        /// <summary>
        /// Passes for any non-null UserId; both arguments go unused.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// IsValid on the returned result is false if any rule failed.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return base.Validate(entity);
        }
    }
}
