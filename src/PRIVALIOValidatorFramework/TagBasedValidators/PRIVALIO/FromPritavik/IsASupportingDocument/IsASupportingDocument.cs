/*
 * Checks supporting documents. When the entity's runtime type is exactly SupportingDocument, one
 * rule on its Option property fails with a login message unless the injected security context has
 * a user id. The constructor registers the rules under that condition, and IsSatisfiedby runs them
 * through Validate.
 */
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Infrastructure;
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.Workflow;
using Selise.Ecap.Infrastructure.Repository.Contracts.StandardRepository;

namespace TagValidators.TagBasedValidators.PRIVALIO.FromPritavik
{
    public class IsASupportingDocument:ITagSpecificValidator
    {
        #region Private Property

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        #endregion

        #region Constructor

        public IsASupportingDocument(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // GetType equality excludes subclasses, so a type derived from SupportingDocument gets
            // none of these rules.
            When(model => model.GetType() == typeof(SupportingDocument), ConfigureRules);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Both arguments are ignored, and the result depends only on whether siteToken carries a
        /// UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        #endregion

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

        private void ConfigureRules()
        {
            // Option only gives the rule a property to hang on, so a null or empty Option still
            // passes when a user is logged in.
            RuleFor(model => ((SupportingDocument)model).Option)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");
        }
      

    }

}
