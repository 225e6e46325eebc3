/*
 * Validates a Connection linking an Official to a team. ParentEntityID must resolve to a GameTeam
 * tagged "Is-Valid-Team", and ChildEntityID must resolve to an Official tagged
 * "Is-Valid-Official". Both rules are registered in the constructor only for entities whose
 * runtime type is exactly Connection. IsSatisfiedby runs them through Validate, and each rule does
 * its own repository lookup.
 */
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PELROMEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidOfficialOfTeam : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsValidOfficialOfTeam(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Entities of any other exact type, including subclasses of Connection, get neither
            // rule.
            When(model => model.GetType() == typeof(Connection), ApplyTagBasedRuleIsValidOfficialOfTeam);
        }

        private bool IsParentExists(string parentEntityID)
        {
            // A non-null result that is not a GameTeam would make this direct cast throw, while a
            // null result falls through to the false return below.
            var parent = (GameTeam)validationRepository.GetFullItemById(parentEntityID, "GameTeam", typeof(GameTeam));

            // The result is false for a missing item, for null Tags, or for Tags lacking the tag,
            // so none of these cases throws.
            return parent != null && parent.Tags != null && parent.Tags.Contains("Is-Valid-Team");
        }
        private bool IsChildExits(string childEntityID)
        {
            var child = (Official)validationRepository.GetFullItemById(childEntityID, "Official", typeof(Official));

            // For example, if the Official exists but its Tags hold only other values, this
            // returns false and the rule reports "Invalid Child".
            return child != null && child.Tags != null && child.Tags.Contains("Is-Valid-Official");
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

        #region ApplyRules

        private void ApplyTagBasedRuleIsValidOfficialOfTeam()
        {
            // The parent and child checks are independent rules with their own messages.
            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsParentExists).WithMessage("Invalid Parent");

            RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsChildExits).WithMessage("Invalid Child");
        }

        #endregion
    }
}
