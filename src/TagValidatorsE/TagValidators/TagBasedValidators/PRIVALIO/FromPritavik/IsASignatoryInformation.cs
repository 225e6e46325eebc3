/*
 * Validates a SignatoryInformation entity itself rather than a connection, and applies only when
 * the runtime type is exactly that class. Its single rule requires the security context to carry a
 * user id. IsSatisfiedby runs the rule and returns the result. Entities of any other type run no
 * rule here.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.Entity.ValidationResources.Attributes;
using Selise.Ecap.Entity.ValidationResources.Exceptions;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.PRIVALIO.FromPritavik
{
    public class IsASignatoryInformation : IIsASignatoryInformation
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsASignatoryInformation(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The exact type match means subclasses of SignatoryInformation also skip the rule.
            When(model => model.GetType() == typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService.SignatoryInformation),
                () =>
                {
                    // FirstName is selected only to anchor the rule; its value reaches IsLoginUser
                    // as the second argument and is never read, so an empty name still passes.
                    RuleFor(model => ((Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService.SignatoryInformation)model).FirstName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                }
                );

            
        }
        /// <summary>
        /// Passes whenever UserId is non-null, regardless of the entity.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this.siteToken.UserId != null;
        }

        /// <summary>
        /// Runs the conditional rule and returns FluentValidation's result, which holds a single
        /// error when the user id is missing.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
