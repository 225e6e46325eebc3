/*
 * Validates Connection entities whose child should be a SupportingDocumentConfig. The caller must
 * be logged in, and the child id must resolve to a stored SupportingDocumentConfig. No rule here
 * checks parent or child names, duplicate connections or the parent record. Rules are registered
 * only for entities whose runtime type is exactly Connection, so subclasses get none.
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
    public class SupportingDocumentConfigOfWorkflowPathDefined : ITagSpecificValidator
    {
        #region Private Property

        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        #endregion

        #region Constructor

        public SupportingDocumentConfigOfWorkflowPathDefined(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(Connection), ConfigureRules);
        }

        #endregion

        #region Methods

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// ChildEntityID is looked up under the "SupportingDocumentConfig" name, and a null result
        /// fails with the "no entry" message.
        /// </summary>
        private bool ChildEntityExist(EntityBase arg1)
        {
            var fullEntity = arg1 as Connection;
            var supportingDocumentConfig = (SupportingDocumentConfig)validationRepository
                .GetFullItemById(fullEntity.ChildEntityID, "SupportingDocumentConfig",
                    typeof(SupportingDocumentConfig));

            return supportingDocumentConfig != null;
        }

        #endregion

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

        private void ConfigureRules()
        {
            // ChildEntityID only gives the rule a property, because IsLoginUser ignores that value
            // and checks siteToken alone.
            RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            // Targets the whole Connection because the lookup needs the entity rather than one
            // property.
            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildEntityExist).WithMessage("There is no entry for this child id");
        }


    }

}
