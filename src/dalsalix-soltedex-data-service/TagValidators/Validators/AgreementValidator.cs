/*
 * Validates an SnAgreement by registering FluentValidation rules in the constructor and running
 * them through IsSatisfiedby, which returns the collected ValidationResult. AgreementType must
 * pass a string check and then an agreement-type check, and three optional amounts are limited to
 * ten digits only when they hold a value.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.SLSN;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsASnAgreement : ITagSpecificValidator<SnAgreement>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsASnAgreement(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // Rules apply only when the runtime type is exactly SnAgreement, so a derived type
            // fails this equality and skips every rule below.
            When(model => model.GetType() == typeof(SnAgreement), () =>
            {
                // Stop cascade means a non-string value reports ERR_MSG_STRING and the
                // agreement-type check never runs, so this property yields at most one error.
                RuleFor(p => p.AgreementType).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(DataValidationHelper.IsValidAgreementType).WithMessage("ERR_MSG_INVALID_AGREEMENT_TYPE");
                // A null balance skips the digit check and passes; the same holds for both expense
                // fields.
                RuleFor(p => p.CurrentBalance).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValueMaxTenDigit)
                    .WithMessage("ERR_MSG_MAXIMUM_VALUE_TEN_DIGIT").When(p => p.CurrentBalance.HasValue);
                RuleFor(p => p.MonthlyPersonalExpense).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValueMaxTenDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_TEN_DIGIT").When(p => p.MonthlyPersonalExpense.HasValue);
                RuleFor(p => p.MonthlyBusinessExpense).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValueMaxTenDigit)
                    .WithMessage("ERR_MSG_MAXIMUM_VALUE_TEN_DIGIT").When(p => p.MonthlyBusinessExpense.HasValue);

            });
        }

        private bool IsLoginUser(Dalsalix.Ecap.GraphQL.Entity.EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Runs every rule registered in the constructor against the entity.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SnAgreement entity)
        {
            return Validate(entity);
        }
    }
}
