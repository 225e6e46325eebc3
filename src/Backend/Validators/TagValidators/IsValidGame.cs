/*
 * Requires a Game entity to have a non-blank HomeTeam, scoping the rule to the exact Game type
 * with When; IsSatisfiedby returns the inherited Validate result.
 */
using FluentValidation;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.Entities.PrimaryEntities.PELROMEX;
namespace TagValidators 
{
    public class IsValidGame : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsValidGame(IValidationRepository validationRepository, ISecurityContextProvider siteToken) 
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // HomeTeam is only checked for text; no team lookup happens, and no other Game field
            // is validated.
            When(model => model.GetType() == typeof(Game),  () 
             => { RuleFor(model => ((Game)model).HomeTeam).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotEmpty).WithMessage("PELROMEX.GAME.INVALID");});
        }
        

        /// <summary>
        /// Null, empty and whitespace-only values fail with PELROMEX.GAME.INVALID.
        /// </summary>
        private bool IsNotEmpty(string arg)
        {
            return !string.IsNullOrWhiteSpace(arg);
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
