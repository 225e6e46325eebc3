/*
 * Validates ClientSite entities with two independent rules registered in the constructor, and
 * IsSatisfiedby runs them through base.Validate and returns the collected result. One rule fails
 * when the security context has no UserId, the other when SiteName is null or empty. A caller
 * without a UserId who also sends a blank site name therefore gets both failures.
 */
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entity;
using FluentValidation;
using System;

namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.ClientSite
{
    public class IsValidClientSite : ITagSpecificValidator
    {
        #region Constructor
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public IsValidClientSite(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The guard compares the exact runtime type, so any other entity, including a type
            // derived from ClientSite, skips both rules and validates with no failures.
            When(model => model.GetType() == typeof(Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.ClientSite), () =>
            {
                RuleFor(model => ((Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.ClientSite)model).SiteName).Cascade(CascadeMode.StopOnFirstFailure)
                     .Must(this.IsLoginUser).WithMessage("You are not LoggedIn user");

                // WithMessage binds only to NotEmpty; a null SiteName fails NotNull,
                // StopOnFirstFailure skips NotEmpty, and the library's default null message is
                // reported.
                RuleFor(model => ((Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.ClientSite)model).SiteName).Cascade(CascadeMode.StopOnFirstFailure)
                     .NotNull().NotEmpty().WithMessage("Site name require");
            });
        }
        #endregion Constructor

        #region IsSatifiedBy
        private bool IsNotNullOrEmpty(string[] clientModules)
        {
            var result = clientModules == null || clientModules.Length.Equals(0) ? true : false;
            return result;
        }



        /// <summary>
        /// Both arguments are ignored, so the answer depends only on the injected security context.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2) // Check that the login user token is available
        {
            return siteToken.UserId != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Ecap.Entity.EntityBase entity)
        {
            return base.Validate(entity);
        }
        #endregion IsSatifiedBy


    }
}
