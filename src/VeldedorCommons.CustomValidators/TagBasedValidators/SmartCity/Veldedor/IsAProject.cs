/*
 * Checks a Project record. The constructor declares one rule for the signed-in user and eight
 * required-field rules covering site, certification type, product category and construction
 * product, and IsSatisfiedby returns the combined outcome of Validate. The rules run in the order
 * they are declared, but none depends on another, so the result reports every missing field at
 * once.
 */
using Selise.Ecap.Entity;
using Selise.Ecap.Framework;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.SimpleLogger.Contracts;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Infrastructure.Repository.Contracts;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using FluentValidation;
using FluentValidation.Results;

namespace TagValidators.TagBasedValidators.SmartCity.Veldedor {
    public class IsAProject : ITagSpecificValidator<Project> {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken; // siteToken

        public IsAProject(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken) {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // Because it is attached to ItemId, this rule runs once per validation, but its
            // outcome comes from the security context and not from the project's own ItemId.
            RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsAProject)");
            RuleFor(model => model.SiteId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Project siteId name require (IsAProject)");
            RuleFor(model => model.SiteName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Project site name require (IsAProject)");
            RuleFor(model => model.CertificationTypeKey).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Project CertificationTypeKey require (IsAProject)");
            RuleFor(model => model.CertificationTypeName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Project CertificationTypeName require (IsAProject)");
            RuleFor(model => model.ProductCategoryKey).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Project ProductCategoryKey require (IsAProject)");
            RuleFor(model => model.ProductCategoryName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Project ProductCategoryName require (IsAProject)");
            // Example: an empty ConstructionProductId passes NotNull, fails NotEmpty and reports
            // the custom ConstructionProductId message, while a null one stops at NotNull with the
            // default message.
            RuleFor(model => model.ConstructionProductId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Project ConstructionProductId require (IsAProject)");
            RuleFor(model => model.ConstructionProductName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Project ConstructionProductName require (IsAProject)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2) {
            return _siteToken.UserId != null;
        }

        /// <summary>
        /// IsValid on the returned result is true only when every rule above passes, and Errors
        /// holds at most one entry per rule chain because each chain stops at its first failure.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Project entity) {
            return Validate(entity);
        }
    }
}
