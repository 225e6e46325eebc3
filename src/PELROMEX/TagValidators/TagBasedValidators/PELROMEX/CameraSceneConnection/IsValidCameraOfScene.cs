/*
 * Checks that a Connection joins a scene to a camera and that both stored items carry their
 * validity tags. Two rules are registered in the constructor and apply only when the runtime type
 * is exactly Connection. ParentEntityID must load a Scene tagged Is-Valid-Scene, and ChildEntityID
 * must load a Camera tagged Is-Valid-Camera. Each lookup goes through the validation repository by
 * ID, and IsSatisfiedby runs the rules and returns the validation result.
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
    public class IsValidCameraOfScene : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;

        private readonly ISimpleLogger ecapLogger;

        private readonly SecurityContext siteToken;

        public IsValidCameraOfScene(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Connection), () =>
            {
                // A failure here is reported as "Invalid Scene" against the parent ID.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsParentExists).WithMessage("Invalid Scene");


                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                         .Must(IsChildExits).WithMessage("Invalid Camera");
            });
        }

        private bool IsParentExists(string parentEntityID)
        {
            // The parent is looked up under the "Scene" entity name and deserialized as a Scene
            // before its tags are checked.
            Scene _Scene = (Scene)validationRepository.GetFullItemById(parentEntityID, "Scene", typeof(Scene));

            return _Scene != null && _Scene.Tags != null && _Scene.Tags.Contains("Is-Valid-Scene");
        }


        private bool IsChildExits(string childEntityID)
        {
            Camera _Camera = (Camera)validationRepository.GetFullItemById(childEntityID, "Camera", typeof(Camera));

            // A missing item, a null tag list, or a tag list without Is-Valid-Camera all give
            // false.
            return _Camera != null && _Camera.Tags != null && _Camera.Tags.Contains("Is-Valid-Camera");
        }


        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
