/*
 * Requires a Game to have a HomeTeam value that is not null, empty or only whitespace, and fails
 * with PELROMEX.GAME.INVALID otherwise. The constructor registers the rule, which applies only
 * when the runtime type is exactly Game, and IsSatisfiedby runs it.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PELROMEX;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidGame : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsValidGame(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Game), () =>
            {

                // Only HomeTeam is checked, and only for being non-blank; the value is not
                // resolved to a stored team.
                RuleFor(model => ((Game)model).HomeTeam).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsNotEmpty).WithMessage("PELROMEX.GAME.INVALID");
            });
        }

        private bool IsNotEmpty(string arg)
        {
            return !string.IsNullOrWhiteSpace(arg);
        }

        /// <summary>
        /// An entity that is not a Game returns a result with no errors, because the When condition
        /// above is false.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
