/*
 * Validates EquipmentAnnual entities with two independent rules registered in the constructor.
 * IsSatisfiedby runs them through base.Validate. The security context must hold a UserId, and
 * SiteId must be neither null nor empty. A request lacking both gets two failures.
 */
using System;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entity;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using System.Security.Cryptography;
using FluentValidation;

namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.ClientSite
{
    public class IsValidEquipmentAnnual : ITagSpecificValidator<EquipmentAnnual>
    {
        #region Constructor
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public IsValidEquipmentAnnual(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Attached to SiteId only so the rule has a property; the check itself ignores SiteId.
            RuleFor(model => ((EquipmentAnnual)model).SiteId).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(this.IsLoginUser).WithMessage("You are not LoggedIn user");

            // The custom message binds only to NotEmpty; a null SiteId stops the cascade at
            // NotNull and reports the library's default message.
            RuleFor(model => ((EquipmentAnnual)model).SiteId).Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull().NotEmpty().WithMessage("SiteId name require");
        }
        #endregion Constructor


        #region IsSatifiedBy
        private bool IsNotNullOrEmpty(string[] clientModules)
        {
            var result = clientModules == null || clientModules.Length.Equals(0) ? true : false;
            return result;
        }

        /// <summary>
        /// Ignores the entity and SiteId, so the result depends only on siteToken.UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2) // Check that the login user token is available
        {
            return siteToken.UserId != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EquipmentAnnual entity)
        {
            return base.Validate(entity);
        }
        #endregion IsSatifiedBy
    }
}
