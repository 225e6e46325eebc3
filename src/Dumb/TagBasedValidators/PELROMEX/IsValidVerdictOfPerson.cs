using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Framework.Content.FrameworkManagement.Contracts;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.SimpleLogger.Contracts;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PELROMEX;
using Dalsalix.Ecap.TagValidator;
using System;
using System.Linq;
using FluentValidation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidVerdictOfPerson : ITagSpecificValidator
    {

        readonly IValidationRepository validationRepository;
        readonly ISimpleLogger ecapLogger;
        readonly SecurityContext siteToken;

        public IsValidVerdictOfPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Rules apply only when the runtime type is exactly Connection; any other entity
            // yields a result with no errors.
            When(d => d.GetType() == typeof(Dalsalix.Ecap.Entity.Connection), AddRules);
        }

        /// <summary>
        /// True only when the ID loads as a Tournament tagged "Is-Valid-Tournament"; a missing item
        /// or null Tags fails.
        /// </summary>
        bool IsParentExists(string parentEntityID)
        {
            Tournament tour = (Tournament)validationRepository.GetFullItemById(parentEntityID, "Tournament", typeof(Tournament));
            if (tour == null)
                return false;
            if (tour.Tags != null && tour.Tags.Contains("Is-Valid-Tournament"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The child must load as a GameTeam tagged "Is-Valid-Team"; a missing item or null Tags
        /// fails.
        /// </summary>
        bool IsChildExits(string childEntityID)
        {
            GameTeam game = (GameTeam)validationRepository.GetFullItemById(childEntityID, "GameTeam", typeof(GameTeam));
            if (game == null)
                return false;
            if (game.Tags != null && game.Tags.Contains("Is-Valid-Team"))
            {
                return true;
            }
            return false;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {

            return Validate(entity);
        }

        void AddRules()
        {
          
            // The two rules are independent, so both messages can appear, and each makes its own
            // repository lookup.
            RuleFor(model => ((Dalsalix.Ecap.Entity.Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentExists).WithMessage("Invalid Parent");
            RuleFor(model => ((Dalsalix.Ecap.Entity.Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsChildExits).WithMessage("Invalid Child");


        }
    }
}
