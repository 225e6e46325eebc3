/*
 * Checks that a Connection links a team to an athlete and that both stored items carry their
 * validity tags. The constructor registers two rules that apply only when the entity's runtime
 * type is exactly Connection. ParentEntityID is loaded as a GameTeam and ChildEntityID as an
 * Athlete through the validation repository. IsSatisfiedby runs these rules and returns the
 * result, so an entity of any other type gets a result with no errors.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PELROMEX;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using System.Linq;

namespace TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidAthleteOfTeam : ITagSpecificValidator
    {
        /// <summary>
        /// Supplies the stored GameTeam and Athlete records that the two ID checks load.
        /// </summary>
        private readonly IValidationRepository validationRepository;

        private readonly ISimpleLogger ecapLogger;

        private readonly SecurityContext siteToken;

        public IsValidAthleteOfTeam(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // This compares the exact type, so an instance of a class derived from Connection
            // skips both rules.
            When(model => model.GetType() == typeof(Connection), () =>
            {

                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsParentExists).WithMessage("Invalid Team");


                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsChildExits).WithMessage("Invalid Athlete");

            });
        }

        private bool IsParentExists(string parentEntityID)
        {
            GameTeam _GameTeam = (GameTeam)validationRepository.GetFullItemById(parentEntityID, "GameTeam", typeof (GameTeam));

            // The result is false when nothing comes back or the team has no tag list; the null
            // checks run before Contains reaches the tags.
            return _GameTeam != null && _GameTeam.Tags != null && _GameTeam.Tags.Contains("Is-Valid-Team");
        }


        private bool IsChildExits(string childEntityID)
        {
            Athlete _Athlete = (Athlete)validationRepository.GetFullItemById(childEntityID, "Athlete", typeof (Athlete));

            // The athlete must be tagged Is-Valid-Athlete, which mirrors the team check above.
            return _Athlete != null && _Athlete.Tags != null && _Athlete.Tags.Contains("Is-Valid-Athlete");
        }


        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
