/*
 * Rejects a Connection when no user is signed in. The constructor registers one rule, guarded so
 * that it applies only when the runtime type is exactly Connection, and IsSatisfiedby runs it
 * through Validate.
 */
using FluentValidation;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class ExternalManager : ITagSpecificValidator
    {
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;
        private readonly SecurityContext siteToken;

        public ExternalManager(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // The GetType equality excludes subclasses of Connection. Any other entity, including
            // a derived type, passes with no errors.
            When(model => model.GetType() == typeof(Connection),
                () =>
                {
                    RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                });
        }

        /// <summary>
        /// Reads neither argument (the entity and its ParentEntityID). The result depends only on
        /// whether the security context carries a UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (siteToken.UserId == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
