/*
 * Validates a KeyBenefit entity with FluentValidation rules that the constructor registers: a
 * login check against the security context, then a chain of checks on Name. IsSatisfiedby runs
 * these rules and returns the collected result.
 */
using FluentValidation;
using FluentValidation.Results;
using TagValidators.MigratedFromWorkflow;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.AppSuite.DataDefination.Core.AggregateRoots.SLSN;
using Dalsalix.Ecap.Infrastructure.Repository.Contracts;
using Dalsalix.Ecap.Framework;
using System.Linq.Expressions;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SLSN;


namespace TagValidators.TagBasedValidators.OBTADEX {
    class IsAKeyBenefit : ITagSpecificValidator<Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SLSN.KeyBenefit>
    {
        #region Fields
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        #endregion

        #region Ctor
        public IsAKeyBenefit(IValidationRepository validationRepository,ISimpleLogger ecapLogger,SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The rules apply only when the runtime type is exactly KeyBenefit, so an instance of
            // a derived type skips both rules.
            this.When(model => model.GetType() == typeof(Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SLSN.KeyBenefit), () =>
            {
                // This rule is attached to Name but ignores its value: it fails whenever the
                // injected context has no user id.
                RuleFor(model => model.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not logged in user");


                // StopOnFirstFailure reports only the first failing check. The trailing When
                // covers just the minimum-length check, so a null or empty Name skips that check
                // and is left to the earlier ones.
                RuleFor(p => p.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(p => ValidatorHelpers.IsValid(p)).WithMessage("ERR_MSG_REQUIRED")
                                                                .Must(p => ValidatorHelpers.IsString(p)).WithMessage("ERR_MSG_STRING")
                                                                .Must(p => ValidatorHelpers.IsLengthMinOne(p)).WithMessage("ERR_MSG_MIN_LENGTH_ONE").When(p => !string.IsNullOrEmpty(p.Name), ApplyConditionTo.CurrentValidator);
            });
        }
        /// <summary>
        /// Both arguments are ignored; the result depends only on siteToken, which is fixed at
        /// construction.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        #endregion

        #region ITagSpecificValidator impl
        /// <summary>
        /// Delegates to Validate, which evaluates the rules registered in the constructor.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SLSN.KeyBenefit entity)
        {
            return this.Validate(entity);
        }
        #endregion

      
    }
}
