/*
 * Validates an SnPlanning entity with FluentValidation rules that the constructor registers and
 * IsSatisfiedby runs. Each property gets its own rule chain, and each chain stops at its first
 * failing check, so a property adds at most one error message key. Text fields are checked for
 * presence, GUID form or length. The numeric fields fall into three groups: doubles skipped when
 * NaN, nullables checked with the int helpers and skipped when null, and nullables checked with
 * the long helpers. The rules apply only when the instance's runtime type is exactly SnPlanning.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    /// <summary>
    /// All rule definitions live in the constructor, and the base type supplies When, RuleFor and
    /// Validate; callers get results only through IsSatisfiedby.
    /// </summary>
    public class IsABranchManagerPlanning : ITagSpecificValidator<SnPlanning>
    {
        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// Source of the current security context, read only by IsLoginUser.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;

        /// <summary>
        /// Registers every rule at construction; nothing is validated until IsSatisfiedby calls
        /// Validate.
        /// </summary>
        public IsABranchManagerPlanning(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The check compares the exact runtime type, so an object of a class derived from
            // SnPlanning skips every rule below, and Validate reports it as valid with no errors.
            When(x => x.GetType() == typeof(SnPlanning), () =>
            {
                // Month has no When guard, so an SnPlanning always has its Month checked, and a
                // value failing IsValid yields ERR_MSG_REQUIRED; this is the only check on Month.
                RuleFor(p => p.Month).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");

                // The trailing When covers both checks in the chain, so a null or empty Year is
                // accepted with no error. For a non-empty Year that fails IsString,
                // CascadeMode.Stop reports only ERR_MSG_STRING, and the length check never runs.
                RuleFor(p => p.Year).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthEquelFour).WithMessage("ERR_MSG_LENGTH_EQUAL_FOUR")
                    .When(p => !string.IsNullOrEmpty(p.Year));

                // AdvisorName is optional like Year: an empty value skips the chain; otherwise the
                // minimum-length check runs first and the maximum-length check runs only if it
                // passes.
                RuleFor(p => p.AdvisorName).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.AdvisorName));
               
                // AdvisorId is optional; when present it must pass IsValidGuid, or
                // ERR_MSG_INVALID_ID is reported.
                RuleFor(p => p.AdvisorId).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID")
                    .When(p => !string.IsNullOrEmpty(p.AdvisorId));

                // BranchName is required because it has no When guard. A value failing IsValid
                // stops at ERR_MSG_REQUIRED and the two length checks do not run, so the caller
                // sees one message for this field at a time.
                RuleFor(p => p.BranchName).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsLengthMinFour).WithMessage("ERR_MSG_MIN_LENGTH_FOUR").Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

                // BranchId, unlike AdvisorId, is required; the GUID check runs only after IsValid
                // passes.
                RuleFor(p => p.BranchId).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID");

                // This chain and the ones through RecommendationsResult share one pattern on
                // double values: NaN marks the value as absent and skips all three checks.
                // Otherwise IsValidInt runs, then IsPositiveIntValue, then IsValueMaxEightDigit,
                // each only if the one before passed; for example, a value failing IsValidInt
                // reports ERR_MSG_INT alone.
                RuleFor(p => p.MeetingNo).Cascade(CascadeMode.Stop)
                     .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                    .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !double.IsNaN(p.MeetingNo));

                RuleFor(p => p.PFA).Cascade(CascadeMode.Stop)
                     .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                    .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !double.IsNaN(p.PFA));

                RuleFor(p => p.ContractNo).Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                    .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !double.IsNaN(p.ContractNo));

                RuleFor(p => p.Unit).Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                    .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !double.IsNaN(p.Unit));

                // The Result properties repeat the same NaN-guarded checks, in the same order, as
                // the counts above.
                RuleFor(p => p.MeetingNoResult).Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                    .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !double.IsNaN(p.MeetingNoResult));

                RuleFor(p => p.PFAResult).Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                    .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !double.IsNaN(p.PFAResult));

                RuleFor(p => p.ContractNoResult).Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                    .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !double.IsNaN(p.ContractNoResult));
                
                RuleFor(p => p.UnitResult).Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                    .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !double.IsNaN(p.UnitResult));

                RuleFor(p => p.IntroductoryMeetingsResult).Cascade(CascadeMode.Stop)
                   .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                   .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !double.IsNaN(p.IntroductoryMeetingsResult));

                RuleFor(p => p.FinancialAnalysisResult).Cascade(CascadeMode.Stop)
                   .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                   .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !double.IsNaN(p.FinancialAnalysisResult));

                RuleFor(p => p.PresentationOfSolutionsResult).Cascade(CascadeMode.Stop)
                    .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                    .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                    .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !double.IsNaN(p.PresentationOfSolutionsResult));

                RuleFor(p => p.ContractsSignedResult).Cascade(CascadeMode.Stop)
                   .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                   .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !double.IsNaN(p.ContractsSignedResult));

                RuleFor(p => p.RecommendationsResult).Cascade(CascadeMode.Stop)
                   .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                   .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                   .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => !double.IsNaN(p.RecommendationsResult));

                // From here the properties are nullable, so the guard is HasValue instead of NaN.
                // A null count is skipped, and a present one goes through the same three int
                // checks in the same order.
                RuleFor(p => p.IntroductoryMeetings).Cascade(CascadeMode.Stop)
                  .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                  .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                  .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => p.IntroductoryMeetings.HasValue);

                RuleFor(p => p.FinancialAnalysis).Cascade(CascadeMode.Stop)
                  .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                  .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                  .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => p.FinancialAnalysis.HasValue);

                RuleFor(p => p.PresentationOfSolutions).Cascade(CascadeMode.Stop)
                  .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                  .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                  .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => p.PresentationOfSolutions.HasValue);

                RuleFor(p => p.ContractsSigned).Cascade(CascadeMode.Stop)
                  .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                  .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                  .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => p.ContractsSigned.HasValue);

                RuleFor(p => p.Recommendations).Cascade(CascadeMode.Stop)
                  .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                  .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                  .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => p.Recommendations.HasValue);

                // The last six nullable properties use IsValidLong and IsPositiveLongValue
                // instead, reporting ERR_MSG_LONG when the first fails. They keep the same
                // IsValueMaxEightDigit cap and HasValue guard.
                RuleFor(p => p.ServiceMeeting).Cascade(CascadeMode.Stop)
                  .Must(ValidatorHelpers.IsValidLong).WithMessage("ERR_MSG_LONG")
                  .Must(ValidatorHelpers.IsPositiveLongValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                  .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => p.ServiceMeeting.HasValue);

                RuleFor(p => p.AccompanyingRecruitment).Cascade(CascadeMode.Stop)
                  .Must(ValidatorHelpers.IsValidLong).WithMessage("ERR_MSG_LONG")
                  .Must(ValidatorHelpers.IsPositiveLongValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                  .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => p.AccompanyingRecruitment.HasValue);

                RuleFor(p => p.CallPartyRecruiting).Cascade(CascadeMode.Stop)
                  .Must(ValidatorHelpers.IsValidLong).WithMessage("ERR_MSG_LONG")
                  .Must(ValidatorHelpers.IsPositiveLongValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                  .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => p.CallPartyRecruiting.HasValue);

                RuleFor(p => p.Recruitment).Cascade(CascadeMode.Stop)
                  .Must(ValidatorHelpers.IsValidLong).WithMessage("ERR_MSG_LONG")
                  .Must(ValidatorHelpers.IsPositiveLongValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                  .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => p.Recruitment.HasValue);

                RuleFor(p => p.SelectionSession).Cascade(CascadeMode.Stop)
                  .Must(ValidatorHelpers.IsValidLong).WithMessage("ERR_MSG_LONG")
                  .Must(ValidatorHelpers.IsPositiveLongValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                  .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => p.SelectionSession.HasValue);

                // SignatureSoS is the last rule registered. Failures from all properties are
                // collected in registration order, so its message, if any, comes after all the
                // others.
                RuleFor(p => p.SignatureSoS).Cascade(CascadeMode.Stop)
                  .Must(ValidatorHelpers.IsValidLong).WithMessage("ERR_MSG_LONG")
                  .Must(ValidatorHelpers.IsPositiveLongValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                  .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT").When(p => p.SignatureSoS.HasValue);
            });
        }

        /// <summary>
        /// Returns true when the current security context carries a non-null UserId. Both
        /// parameters are ignored, and GetSecurityContext is called again on each call rather than
        /// cached.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Runs every registered rule against the entity and returns all failures together rather
        /// than throwing. An entity whose runtime type is not exactly SnPlanning comes back with no
        /// failures.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(SnPlanning entity)
        {
            return Validate(entity);
        }
    }
}
