/*
 * Requires a Clip entity to carry a non-blank CameraId. The rule sits in a When block matched by
 * exact runtime type, and IsSatisfiedby returns the inherited Validate result.
 */
using FluentValidation;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.Entities.PrimaryEntities.PELROMEX;
namespace TagValidators 
{
    public class IsValidClip : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsValidClip(IValidationRepository validationRepository, ISecurityContextProvider siteToken) 
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // Only the presence of CameraId is checked, not whether a camera with that ID exists.
            When(model => model.GetType() == typeof(Clip),  () 
             => { RuleFor(model => ((Clip)model).CameraId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotEmpty).WithMessage("PELROMEX.CLIP.INVALID");});
        }
        
        
        /// <summary>
        /// A value of null, "" or "   " fails with PELROMEX.CLIP.INVALID.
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
