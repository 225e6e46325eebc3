/*
 * Validates a CoverageScope through two independent rules on its Name property: one passes only
 * when the current security context carries a user id, and the other checks the name's content.
 * Both rules are registered in the constructor under an exact-type guard, and both run when
 * IsSatisfiedby calls Validate.
 */
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Entity.Models.DbProviderContext;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Framework;
using Dalsalix.Ecap.Framework.Contracts.DataAccess;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Contracts.Services.EntityRelatedInformation;
using Dalsalix.Ecap.SecurityManagement.Contracts.Services.UserManagement;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator.ValidationMessageCollections;

using Dalsalix.Ecap.Framework.Contracts.Constant;
using Dalsalix.Ecap.Framework.Contracts.Models;
using Dalsalix.Ecap.TagValidator.TagBasedValidators;
using Dalsalix.Ecap.Infrastructure.Constants;
using Dalsalix.Ecap.SecurityManagement.Contracts.Models.UserManagement;
using Dalsalix.Ecap.Framework.Contracts;
using Dalsalix.Ecap.Entity.Models.RegularQueries;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SLSN;



namespace TagValidators.TagBasedValidators.OBTADEX
{
    internal class IsACoverageScope : ITagSpecificValidator<CoverageScope>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsACoverageScope(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Because the match is on the exact type, an instance of a subclass of CoverageScope
            // is checked against no rules.
            When(model => model.GetType() == typeof(CoverageScope), () =>
            {

                // The login check is attached to Name, but IsLoginUser ignores the value. Because
                // this rule is separate from the one below, its cascade does not stop that rule:
                // with no user id and a name that fails IsValid, both the login message and
                // ERR_MSG_REQUIRED are returned.
                RuleFor(model => model.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not logged in user");



                RuleFor(p => p.Name).Cascade(CascadeMode.StopOnFirstFailure)
                                                         .Must(MigratedFromWorkflow.ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                                         .Must(MigratedFromWorkflow.ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                                         .Must(MigratedFromWorkflow.ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
            });
        }

        /// <summary>
        /// The result depends only on siteToken.UserId; the entity and value parameters are there
        /// to match the Must signature.
        /// </summary>
        private bool IsLoginUser(EntityBase entity, string value)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Returns the combined failures of both Name rules.
        /// </summary>
        public override ValidationResult IsSatisfiedby(CoverageScope entity)
        {
            return this.Validate(entity);
        }
    }
}
