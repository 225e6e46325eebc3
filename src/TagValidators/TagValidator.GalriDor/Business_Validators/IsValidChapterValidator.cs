/*
 * Validates Chapter entities only. For any other entity the When condition is false, so no rules
 * apply and Validate returns a result with no errors. For a Chapter it checks for a signed-in user
 * and a non-empty ChapterName.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities.GalriDor;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;


namespace TagValidators
{
    public class IsValidChapter : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsValidChapter(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // GetType equality is exact, so a subclass of Chapter skips both rules.
            When(model => model.GetType() == typeof(Chapter), () =>
           {
               RuleFor(model => ((Chapter)model).ChapterName).Cascade(FluentValidation.CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
               RuleFor(model => ((Chapter)model).ChapterName).Cascade(FluentValidation.CascadeMode.Stop).Must(IsNotNullOrEmpty).WithMessage("Chapter Name is Required.");
           });
        }

        /// <summary>
        /// Only null and "" fail; a name made only of spaces, such as "  ", passes.
        /// </summary>
        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

    }
}
