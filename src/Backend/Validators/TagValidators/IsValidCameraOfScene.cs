/*
 * Checks a Connection linking a scene (parent) to a camera (child). Each ID is fetched from the
 * validation repository, and a side passes only when the item exists and its Tags are non-null and
 * include the matching valid tag. Entities that are not exactly a Connection skip both rules, and
 * IsSatisfiedby returns the inherited Validate result.
 */
using FluentValidation;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.Entities.PrimaryEntities.PELROMEX;
using System.Linq;
namespace TagValidators 
{
    public class IsValidCameraOfScene : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsValidCameraOfScene(IValidationRepository validationRepository, ISecurityContextProvider siteToken) 
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(Connection),  () => 
            {
                // The two rules are independent: an unknown scene and an untagged camera report
                // Invalid Scene and Invalid Camera together.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentExists).WithMessage("Invalid Scene");
				RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsChildExits).WithMessage("Invalid Camera");
            });
        }
        
        private bool IsParentExists(string parentEntityID)
		{
			// The repository is asked for a Scene by ID and collection name; a null item or null
			// Tags returns false.
			var result =(Scene) validationRepository.GetFullItemById(parentEntityID,"Scene",typeof(Scene));
			if (result != null && result.Tags != null && result.Tags.Contains("Is-Valid-Scene")) { return true;} 
			return false;
		}

		private bool IsChildExits(string childEntityID)
		{
			var result =(Camera) validationRepository.GetFullItemById(childEntityID,"Camera",typeof(Camera));
			if (result != null && result.Tags != null && result.Tags.Contains("Is-Valid-Camera")) { return true;} 
			return false;
		}
		public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
