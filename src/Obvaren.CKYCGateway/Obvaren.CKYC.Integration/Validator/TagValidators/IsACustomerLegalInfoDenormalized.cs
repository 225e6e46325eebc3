/*
 * Validates a CustomerLegalInfoDenormalized entity with FluentValidation rules built in the
 * constructor. The rules apply only when the runtime type is exactly
 * CustomerLegalInfoDenormalized, so a subclass instance gets none of them. The caller must be
 * logged in, and PersonId must be a present GUID string. PEPDetails and FATCADescription are
 * checked only when they are non-empty. IsSatisfiedby is the entry point and returns the collected
 * result.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.Entities.SystemEntities.ContentHistoryReport;
using Selise.Ecap.Entities.SystemEntities.ContentPermission;
using Selise.Ecap.Entities.SystemEntities.ContentReport;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsACustomerLegalInfoDenormalized : ITagSpecificValidator<CustomerLegalInfoDenormalized>
    {

        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// Supplies the security context that IsLoginUser reads on every validation.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;

        public IsACustomerLegalInfoDenormalized(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;

            this.siteToken = siteToken;

            When(
                    model => model.GetType() == typeof(CustomerLegalInfoDenormalized),
                    () =>
                    {
                        // The predicate ignores both the entity and the ItemId value, so this rule
                        // depends only on who is calling.
                        RuleFor(model => model.ItemId)
                                .Cascade(CascadeMode.StopOnFirstFailure)
                                .Must((arg1, arg2) => IsLoginUser(arg1, arg2))
                                .WithMessage("YOU_ARE_NOT_LOGGED_IN");

                        // StopOnFirstFailure reports only the first failing check, so a missing
                        // PersonId yields ERR_MSG_REQUIRED alone rather than also the string and
                        // GUID errors.
                        RuleFor(p => p.PersonId)
                            .Cascade(CascadeMode.StopOnFirstFailure)
                            .Must(ValidatorHelpers.IsValid)
                            .WithMessage("ERR_MSG_REQUIRED")
                            .Must(ValidatorHelpers.IsString)
                            .WithMessage("ERR_MSG_STRING")
                            .Must(ValidatorHelpers.IsValidGuid)
                            .WithMessage("ERR_MSG_GUID_STRING");

                        // The trailing When skips the whole chain for null or empty values, which
                        // makes PEPDetails optional.
                        RuleFor(p => p.PEPDetails)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsString)
                        .WithMessage("ERR_MSG_STRING")
                        .Must(ValidatorHelpers.IsLengthMinOne)
                        .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                        .When(p => !string.IsNullOrEmpty(p.PEPDetails));

                    // Follows the same optional pattern as PEPDetails.
                    RuleFor(p => p.FATCADescription)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsString)
                        .WithMessage("ERR_MSG_STRING")
                        .Must(ValidatorHelpers.IsLengthMinOne)
                        .WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                        .When(p => !string.IsNullOrEmpty(p.FATCADescription));
                        });
        }

        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            var context = siteToken.GetSecurityContext();

            // Only a null UserId counts as not logged in; any non-null value passes.
            if (context.UserId == null) return false;
            return true;
        }


        public override ValidationResult IsSatisfiedby(CustomerLegalInfoDenormalized entity)
        {
            // Runs every rule registered in the constructor against the entity.
            return Validate(entity);
        }
    }
}
