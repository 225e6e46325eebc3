/*
 * Checks a Material before it is accepted. The rules require a signed-in user, a non-empty name
 * and unit, a name of at most 50 characters and a description of at most 256 characters. The
 * constructor registers the rules, and IsSatisfiedby runs them through Validate and returns the
 * combined result.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsValidMaterial : ITagSpecificValidator<Material>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public IsValidMaterial(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            // MaterialName only anchors this rule. The outcome depends solely on whether the
            // security context's UserId is non-null.
            RuleFor(model => model.MaterialName)
                .Cascade(CascadeMode.Continue)
                .Must((arg1, arg2) => IsLoginUser(arg1, arg2)).WithMessage("You are not LoggedIn user (IsValidMaterial)");

            RuleFor(model => model.MaterialName)
                .Cascade(CascadeMode.Continue)
                .NotNull()
                .NotEmpty().WithMessage("MaterialName require (IsValidMaterial)");


            RuleFor(model => model.MaterialUnit)
                .Cascade(CascadeMode.Continue)
                .NotNull()
                .NotEmpty().WithMessage("MaterialUnit require (IsValidMaterial)");

            // A null name passes here, so a missing name is reported only by the NotNull rule
            // above. The limit is inclusive: 50 characters pass and 51 fail.
            RuleFor(model => model.MaterialName).Must(name => (name == null || !(name.Length > 50))).WithMessage("Material name length should not be greater than 50");
            RuleFor(model => model.MaterialDescription)
                .Cascade(CascadeMode.Continue)
                .Must((arg1, arg2) => IsValidMaterialDescription(arg1, arg2))
                .WithMessage("Material description lenght should not be more than 256");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null ? true : false;
        }
        public override ValidationResult IsSatisfiedby(Material entity)
        {
            return Validate(entity);
        }

        /// <summary>
        /// A null or empty description passes, so the field is optional. For a non-empty
        /// description, 256 characters pass and 257 fail.
        /// </summary>
        private bool IsValidMaterialDescription(EntityBase entity,string materialDescription)
        {
            if (!string.IsNullOrEmpty(materialDescription) && materialDescription.Length > 256) 
            {
                return false; 
            }

            return true;
        }
    }
}
