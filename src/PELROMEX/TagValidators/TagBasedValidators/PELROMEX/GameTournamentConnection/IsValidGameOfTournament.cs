/*
 * Checks that a Connection places a game under a tournament and that both stored items carry their
 * validity tags. Two rules apply only when the runtime type is exactly Connection. ParentEntityID
 * must load a Tournament tagged Is-Valid-Tournament, and ChildEntityID must load a Game tagged
 * Is-Valid-Game, both through the validation repository. IsSatisfiedby runs the rules and returns
 * the result.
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
    public class IsValidGameOfTournament : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsValidGameOfTournament(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Failures here use the generic "Invalid Parent" and "Invalid Child" messages,
                // which do not name the entity types.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsParentExists).WithMessage("Invalid Parent");


                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsChildExits).WithMessage("Invalid Child");
            });
        }

        private bool IsParentExists(string parentEntityID)
        {
            Tournament _Tournament = (Tournament)validationRepository.GetFullItemById(parentEntityID, "Tournament", typeof(Tournament));

            // The result is false when the tournament is not returned, has no tags, or lacks the
            // Is-Valid-Tournament tag.
            return _Tournament != null && _Tournament.Tags != null && _Tournament.Tags.Contains("Is-Valid-Tournament");
        }


        private bool IsChildExits(string childEntityID)
        {
            Game _Game = (Game)validationRepository.GetFullItemById(childEntityID, "Game", typeof(Game));

            // The child must be a stored Game with the Is-Valid-Game tag, and each missing piece
            // gives false.
            return _Game != null && _Game.Tags != null && _Game.Tags.Contains("Is-Valid-Game");
        }


        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
