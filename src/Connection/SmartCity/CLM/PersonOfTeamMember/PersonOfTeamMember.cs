/*
 * Checks a Connection meant to link a TeamMember parent to a Person child. The constructor
 * registers three rules: the security context must hold a user id, ParentEntityID must resolve to
 * a TeamMember, and ChildEntityID must resolve to a Person, with both lookups going through the
 * validation repository. IsSatisfiedby runs the rules and gathers any failures into one
 * ValidationResult.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Infrastructure.Repository;
using Dalsalix.Ecap.Infrastructure.Repository.Contracts;
using Dalsalix.Ecap.SimpleLogger.Contracts;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class PersonOfTeamMember : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public PersonOfTeamMember(IValidationRepository validationRepository
            , ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Each rule has one Must, so stop-on-first-failure acts only within that rule, and a
            // missing user id does not stop the two lookups from running.
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist).WithMessage("There is no TeamMember for this parent id(Person-Of-TeamMember)");

            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure)
                 .Must(ChildExist).WithMessage("There is no Person for this child id(Person-Of-TeamMember)");

        }

        #region RuleConditions

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // A null result counts as missing, while a non-null object of another type makes the
            // cast throw instead of failing the rule.
            var person = (Person)validationRepository.GetFullItemById(connection.ChildEntityID, nameof(Person),
                typeof(Person));
            return person != null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            TeamMember teamMember = (TeamMember)validationRepository.GetFullItemById(connection.ParentEntityID, nameof(TeamMember),
                typeof(TeamMember));
            return teamMember != null;
        }


        /// <summary>
        /// Both arguments, the connection and its ChildEntityID, are ignored, and a null UserId
        /// fails the rule.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null && (siteToken.UserId != null);
        }

        #endregion x

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
