/*
 * Validates Equipment entities with two independent rules, which IsSatisfiedby runs through
 * base.Validate. The security context must hold a UserId, and SiteId must be neither null nor
 * empty. Each message carries the "(IsValidEquipment)" suffix.
 */
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entity;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using System.Security.Cryptography;
using FluentValidation;

namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.ClientSite
{
    public class IsValidEquipment : ITagSpecificValidator<Equipment>
    {
        #region Constructor
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;


        public IsValidEquipment(IValidationRepository validationRepository,
                                ISimpleLogger ecapLogger,
                                SecurityContext siteToken)
        {
            this._validationRepository = validationRepository;
            this._ecapLogger = ecapLogger;
            this._siteToken = siteToken;


            // A separate chain from the SiteId check below, so a missing UserId does not prevent
            // that check from also reporting.
            RuleFor(model => ((Equipment)model).SiteId).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(this.IsLoginUser).WithMessage("You are not LoggedIn user (IsValidEquipment)");

            // WithMessage attaches only to NotEmpty; a null SiteId fails NotNull first, the
            // cascade stops, and the default null message is returned instead.
            RuleFor(model => ((Equipment)model).SiteId).Cascade(CascadeMode.StopOnFirstFailure)
               .NotNull().NotEmpty().WithMessage("SiteId require (IsValidEquipment)");
        }
        #endregion Constructor


        #region IsSatifiedBy



        /// <summary>
        /// Both arguments are ignored; the outcome is fixed by the injected security context.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2) // Check that the login user token is available
        {
            return this._siteToken.UserId != null;
        }


        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Equipment entity)
        {
            return base.Validate(entity);
        }

        #endregion IsSatifiedBy

    }
}
