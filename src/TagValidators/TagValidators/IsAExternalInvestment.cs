/*
 * Validates an Investment entity field by field with FluentValidation rules, and reports each
 * failure as an error-code message. The constructor stores the security context and registers the
 * rule set under a condition on the model's runtime type. IsSatisfiedby runs Validate on the
 * entity and returns its result. Each rule fires only when its field is present, then checks the
 * value with a shared ValidatorHelpers predicate.
 */
using Selise.AppSuite.DataDefination.Core;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities;
using Selise.Ecap.Framework;
using Selise.Ecap.TagValidator;
using System.Linq.Expressions;
using System.Security.Principal;
using Selise.Ecap.Entity;
using Selise.Ecap.Entity.Models;
using Selise.Ecap.Infrastructure.Repository.Contracts;
using Selise.Ecap.SimpleLogger.Contracts;
using Selise.Ecap.Infrastructure;
using Selise.AppSuite.DataDefination.Core.SessionEntities;
using Selise.Ecap.Infrastructure.Services.Infrastructure.Contracts;

using System.Net.Mail;


using FluentValidation;
using FluentValidation.Results;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsAExternalInvestment : ITagSpecificValidator<Investment>
    {
        /// <summary>
        /// Read only by IsLoginUser.
        /// </summary>
        private readonly SecurityContext siteToken;
        public IsAExternalInvestment(SecurityContext siteToken)
        {
            this.siteToken = siteToken;

            // The condition compares the runtime type exactly, so an instance of a type derived
            // from Investment gets none of these rules. It is evaluated each time Validate runs.
            When(model => model.GetType() == typeof(Investment), DefineInvestmentRules);
        }
        /// <summary>
        /// Ignores both arguments and returns true whenever the context carries a non-null UserId.
        /// </summary>
        bool IsLoginUser(IEntity arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        /// <summary>
        /// Returns the ValidationResult from Validate, whose error list is empty when every rule
        /// that applied passed.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Investment entity)
        {
            return Validate(entity);

        }
        private void DefineInvestmentRules()
        {
            // PersonId gets the Guid check only when it is non-empty, so null and "" pass without
            // error.
            RuleFor(p => p.PersonId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidGuid)
                .When(p => !string.IsNullOrEmpty(p.PersonId)).WithMessage("ERR_MSG_INVALID_ID");
            // The trailing When guards both Must checks. StopOnFirstFailure stops after the first
            // failing check. For example, a 51-character ISIN passes the minimum check and fails
            // the maximum one with ERR_MSG_MAX_LENGTH_FIFTY.
            RuleFor(p => p.IsinNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                .When(p => !string.IsNullOrEmpty(p.IsinNumber));
            // The HasValue condition keeps the rule from reading .Value on a null
            // QuestionareRefused, so a null is skipped rather than throwing.
            RuleFor(p => p.QuestionareRefused.Value).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidBoolean).WithMessage("ERR_MSG_VALUE_MUST_BE_BOOL")                .When(p => p.QuestionareRefused.HasValue);
            RuleFor(p => p.QuestionareFilledDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE")                .When(p => p.QuestionareFilledDate.HasValue);
            // The IsNullOrEmpty guard means IsLengthMinOne only sees non-empty strings. The same
            // pattern repeats for IdPerson, ContractNumber, ProductCardId, BrokerManr,
            // PaymentFrequency, the currency fields and MainContractId.
            RuleFor(p => p.ContractId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").When(p => !string.IsNullOrEmpty(p.ContractId));
            RuleFor(p => p.IdPerson).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").When(p => !string.IsNullOrEmpty(p.IdPerson));
            RuleFor(p => p.ContractNumber).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").When(p => !string.IsNullOrEmpty(p.ContractNumber));
            RuleFor(p => p.ProductCardId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").When(p => !string.IsNullOrEmpty(p.ProductCardId));
            RuleFor(p => p.BrokerManr).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").When(p => !string.IsNullOrEmpty(p.BrokerManr));
            // Nullable date fields are checked with IsValidDateTime only when a value is set, and
            // a null date produces no error.
            RuleFor(p => p.CommisionSystemContractDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE").When(p => p.CommisionSystemContractDate.HasValue);
            RuleFor(p => p.InvestmentStartDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE").When(p => p.InvestmentStartDate.HasValue);
            RuleFor(p => p.InvestmentEndDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE").When(p => p.InvestmentEndDate.HasValue);
            // Only NaN skips the IsValueMinZero check, so infinities and every ordinary number are
            // tested. The same applies to PaymentSum.
            RuleFor(p => p.Payment).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValueMinZero).WithMessage("ERR_MSG_MINIMUM_VALUE_ONE").When(p => !double.IsNaN(p.Payment));
            RuleFor(p => p.PaymentFrequency).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").When(p => !string.IsNullOrEmpty(p.PaymentFrequency));
            RuleFor(p => p.PaymentSum).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValueMinZero).WithMessage("ERR_MSG_MINIMUM_VALUE_ONE").When(p => !double.IsNaN(p.PaymentSum));
            RuleFor(p => p.Currency).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").When(p => !string.IsNullOrEmpty(p.Currency));
            RuleFor(p => p.OriginalCurrency).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").When(p => !string.IsNullOrEmpty(p.OriginalCurrency));
            RuleFor(p => p.PaymentDate).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE").When(p => p.PaymentDate.HasValue);
            // This is the last rule in the set.
            RuleFor(p => p.MainContractId).Cascade(CascadeMode.StopOnFirstFailure).Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE").When(p => !string.IsNullOrEmpty(p.MainContractId));


        }
    }
}
