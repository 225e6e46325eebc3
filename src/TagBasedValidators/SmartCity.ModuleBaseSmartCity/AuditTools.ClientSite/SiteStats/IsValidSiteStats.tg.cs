/*
 * Checks a SiteStats record: the caller must be signed in, and SiteId must be non-null and
 * non-empty. IsSatisfiedby runs both rules through Validate into one result.
 */
using FluentValidation;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Selise.Ecap.Entity;
using Selise.Ecap.Framework.Contracts.Entities;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.ClientSite
{
    public class IsValidSiteStats : ITagSpecificValidator<SiteStats>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;
        public IsValidSiteStats(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this._validationRepository = validationRepository;
            this._ecapLogger = ecapLogger;
            this._siteToken = siteToken;

            RuleFor(model => model.SiteId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user (IsValidEquipment)");
            // The custom message applies to NotEmpty. A null SiteId stops at NotNull with its
            // default message, while empty or whitespace strings fail NotEmpty.
            RuleFor(model => model.SiteId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
                .WithMessage("SiteId require (IsValidEquipment)");


        }
        /// <summary>
        /// Only the UserId in the injected security context matters; both arguments are ignored.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SiteStats entity)
        {
            return Validate(entity);
        }
    }
}
