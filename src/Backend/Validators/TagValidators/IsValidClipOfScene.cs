/*
 * Validates a Connection whose parent is a scene and whose child is a clip. Each ID is resolved
 * through the validation repository, and each side passes only if the item exists with non-null
 * Tags containing its valid tag. Types other than exactly Connection bypass the rules, and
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
    public class IsValidClipOfScene : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsValidClipOfScene(IValidationRepository validationRepository, ISecurityContextProvider siteToken) 
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(Connection),  () => 
            {
                // The two rules are independent, so a connection with a bad scene and a bad clip
                // gets both messages.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentExists).WithMessage("Invalid Scene");
				RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsChildExits).WithMessage("Invalid Clip");
            });
        }
        
        private bool IsParentExists(string parentEntityID)
		{
			var result =(Scene) validationRepository.GetFullItemById(parentEntityID,"Scene",typeof(Scene));
			if (result != null && result.Tags != null && result.Tags.Contains("Is-Valid-Scene")) { return true;} 
			return false;
		}

		private bool IsChildExits(string childEntityID)
		{
			// Fetches the child as a Clip; a missing item, null Tags, or Tags without
			// Is-Valid-Clip all give Invalid Clip.
			var result =(Clip) validationRepository.GetFullItemById(childEntityID,"Clip",typeof(Clip));
			if (result != null && result.Tags != null && result.Tags.Contains("Is-Valid-Clip")) { return true;} 
			return false;
		}
		public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
