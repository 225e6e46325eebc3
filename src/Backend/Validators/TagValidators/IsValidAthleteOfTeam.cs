/*
 * Checks a Connection that links a team (parent) to an athlete (child). Each side's ID is looked
 * up through the validation repository, and a side passes only if the stored item exists and
 * carries the expected tag. IsSatisfiedby runs both rules through the inherited Validate; any
 * entity that is not exactly a Connection skips the When block and gets no errors from it.
 */
using FluentValidation;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.Entities.PrimaryEntities.PELROMEX;
using System.Linq;
namespace TagValidators 
{
    public class IsValidAthleteOfTeam : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsValidAthleteOfTeam(IValidationRepository validationRepository, ISecurityContextProvider siteToken) 
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(Connection),  () => 
            {
                // Parent and child are separate rules, so both are checked and one connection can
                // fail with both messages.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentExists).WithMessage("Invalid Team");
				RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsChildExits).WithMessage("Invalid Athlete");
            });
        }
        
        private bool IsParentExists(string parentEntityID)
		{
			// A null item or null Tags counts as invalid; a team that is found but lacks the
			// Is-Valid-Team tag also fails with Invalid Team.
			var result =(GameTeam) validationRepository.GetFullItemById(parentEntityID,"GameTeam",typeof(GameTeam));
			if (result != null && result.Tags != null && result.Tags.Contains("Is-Valid-Team")) { return true;} 
			return false;
		}

		private bool IsChildExits(string childEntityID)
		{
			var result =(Athlete) validationRepository.GetFullItemById(childEntityID,"Athlete",typeof(Athlete));
			if (result != null && result.Tags != null && result.Tags.Contains("Is-Valid-Athlete")) { return true;} 
			return false;
		}
		public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
