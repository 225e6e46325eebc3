/*
 * Validates a TradeLicence. The constructor registers the rules once, and IsSatisfiedby runs them
 * against one entity and returns the collected failures. Every text field is optional: it is
 * checked against the length helpers only when it is non-empty. IssuedOn is checked only when it
 * is set. Failures carry the ERR_MSG_ codes as their messages rather than display text.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsATradeLicence : ITagSpecificValidator<TradeLicence>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsATradeLicence(IValidationRepository validationRepository, ISecurityContextProvider siteToken) : base()
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The rules apply only when the runtime type is exactly TradeLicence, because
            // GetType() equality excludes subclasses. A derived instance gets no errors from this
            // block.
            When(model => model.GetType() == typeof(TradeLicence), () =>
            {

                // StopOnFirstFailure makes the chain report at most one code per field: if the
                // minimum-length check fails, the maximum-length check is not run. The trailing
                // When covers the whole chain, so a null or empty CompanyIDNumber skips both
                // checks.
                RuleFor(p => p.CompanyIDNumber)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                   .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                   .When(p => !String.IsNullOrEmpty(p.CompanyIDNumber));

                // Follows the same optional pattern as CompanyIDNumber, and the text fields below
                // repeat it, each reporting at most one of the two length codes.
                RuleFor(p => p.VATIDNumber)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                   .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                   .When(p => !String.IsNullOrEmpty(p.VATIDNumber));

                RuleFor(p => p.CompanyVATIDNumber)
                      .Cascade(CascadeMode.StopOnFirstFailure)
                      .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                      .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                      .When(p => !String.IsNullOrEmpty(p.CompanyVATIDNumber));

                RuleFor(p => p.ScopeOfBusiness)
                      .Cascade(CascadeMode.StopOnFirstFailure)
                      .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                      .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                      .When(p => !String.IsNullOrEmpty(p.ScopeOfBusiness));

                RuleFor(p => p.IssuedBy)
                      .Cascade(CascadeMode.StopOnFirstFailure)
                      .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                      .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                      .When(p => !String.IsNullOrEmpty(p.IssuedBy));

                // IssuedOn is tested for null only, so any value that is set reaches the date
                // helper. A failure there reports ERR_MSG_INVALID_DATE.
                RuleFor(p => p.IssuedOn)
                      .Cascade(CascadeMode.StopOnFirstFailure)
                      .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_INVALID_DATE")
                      .When(p => p.IssuedOn != null);

                RuleFor(p => p.ReferenceNum)
                      .Cascade(CascadeMode.StopOnFirstFailure)
                      .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                      .Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                      .When(p => !String.IsNullOrEmpty(p.ReferenceNum));

            });

        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Entry point for callers: it runs every rule registered in the constructor and returns
        /// their failures. An empty error list means the entity passed.
        /// </summary>
        public override ValidationResult IsSatisfiedby(TradeLicence entity)
        {
            return Validate(entity);
        }
    }
}
