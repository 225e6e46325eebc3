/*
 * Checks an SnPlanning record property by property and returns a FluentValidation ValidationResult
 * that holds one message key for each property that fails. The constructor registers every rule
 * once. IsSatisfiedby is the entry point and runs all of the rules through Validate. Every rule
 * sits inside a single condition that compares the runtime type exactly. Each property's chain
 * stops at its first failed check, so a property adds at most one error. Month and AgreementWith
 * are always checked, while every numeric property is checked only when a value is present.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Entities.PrimaryEntities.FileEntities;
using Dalsalix.Ecap.Entities.PrimaryEntities.HR.DCM;
using Dalsalix.Ecap.Entities.PrimaryEntities.PSG;
using Dalsalix.Ecap.GraphQL.TagValidator.NullablePrimitiveValidatorExtension;
using Dalsalix.Ecap.GraphQL.TagValidator.PrimitiveValidatorExtension;
using Dalsalix.Ecap.Infrastructure.Models.Gateway;
using Dalsalix.Ecap.Infrastructure.Models.QueryBuilder;
using Dalsalix.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    /// <summary>
    /// IsSatisfiedby below overrides a member of this base type, and the unqualified RuleFor, When
    /// and Validate calls in this class are inherited from it as well.
    /// </summary>
    public class IsAAdvisorPlanning : ITagSpecificValidator<SnPlanning>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        /// <summary>
        /// Rules are added to the validator here, at construction, so every call to IsSatisfiedby
        /// on this instance applies the same rule set.
        /// </summary>
        public IsAAdvisorPlanning(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The comparison uses GetType with equality rather than an is check. An instance of a
            // type derived from SnPlanning fails it, so none of the rules below run and Validate
            // reports no errors for that instance.
            When(model => model.GetType() == typeof(SnPlanning), () =>
            {
                // Month has no When guard, so it is checked on every validation. When
                // ValidatorHelpers.IsValid rejects it, ERR_MSG_REQUIRED is the only error for this
                // property.
                RuleFor(p => p.Month)
                 .Cascade(CascadeMode.StopOnFirstFailure)
                 .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED");
                // ApplyConditionTo.AllValidators makes the non-empty guard cover both checks, so a
                // null or empty Year produces no error at all. When a value is present, IsString
                // runs first, and only a value that passes it reaches the length check. A value
                // that fails IsString therefore reports ERR_MSG_STRING alone.
                RuleFor(p => p.Year)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthEquelFour).WithMessage("ERR_MSG_LENGTH_EQUAL_FOUR")
                .When(p => !string.IsNullOrEmpty(p.Year), ApplyConditionTo.AllValidators)
                ;
                // AgreementWith is unconditional, and the two checks are ordered by the cascade. A
                // value that fails IsValid reports only ERR_MSG_REQUIRED and is never passed to
                // IsValidGuid, so ERR_MSG_INVALID_ID appears only for a value that passed the
                // first check.
                RuleFor(p => p.AgreementWith)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_INVALID_ID")
                ;
                // The double.IsNaN guard is what makes this property optional. A NaN value skips
                // all three checks and adds no error. Any other value runs through IsValidInt,
                // IsPositiveIntValue and IsValueMaxEightDigit in that order, and the cascade
                // reports only the key of the first one that fails. For example, a value that
                // fails IsPositiveIntValue reports ERR_MSG_POSITIVE_NUMBER and never reaches the
                // eight-digit check.
                RuleFor(p => p.MeetingNo)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => !double.IsNaN(p.MeetingNo), ApplyConditionTo.AllValidators)
                ;
                // Uses the same NaN-guarded chain as MeetingNo, with the checks in the same order
                // and the same message keys.
                RuleFor(p => p.PFA)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => !double.IsNaN(p.PFA), ApplyConditionTo.AllValidators)
                ;
                RuleFor(p => p.ContractNo)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => !double.IsNaN(p.ContractNo), ApplyConditionTo.AllValidators)
                ;
                RuleFor(p => p.Unit)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => !double.IsNaN(p.Unit), ApplyConditionTo.AllValidators)
                ;
                // The Result properties from here through RecommendationsResult repeat the
                // planned-figure chain exactly. Both sides of each planned/result pair therefore
                // accept the same values and report the same keys.
                RuleFor(p => p.MeetingNoResult)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => !double.IsNaN(p.MeetingNoResult), ApplyConditionTo.AllValidators)
                ;
                RuleFor(p => p.PFAResult)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => !double.IsNaN(p.PFAResult), ApplyConditionTo.AllValidators)
                ;
                RuleFor(p => p.ContractNoResult)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => !double.IsNaN(p.ContractNoResult), ApplyConditionTo.AllValidators)
                ;
                RuleFor(p => p.UnitResult)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => !double.IsNaN(p.UnitResult), ApplyConditionTo.AllValidators)
                ;
                RuleFor(p => p.IntroductoryMeetingsResult)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => !double.IsNaN(p.IntroductoryMeetingsResult), ApplyConditionTo.AllValidators)
                ;
                RuleFor(p => p.FinancialAnalysisResult)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => !double.IsNaN(p.FinancialAnalysisResult), ApplyConditionTo.AllValidators)
                ;
                RuleFor(p => p.PresentationOfSolutionsResult)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => !double.IsNaN(p.PresentationOfSolutionsResult), ApplyConditionTo.AllValidators)
                ;
                RuleFor(p => p.ContractsSignedResult)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => !double.IsNaN(p.ContractsSignedResult), ApplyConditionTo.AllValidators)
                ;
                RuleFor(p => p.RecommendationsResult)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => !double.IsNaN(p.RecommendationsResult), ApplyConditionTo.AllValidators)
                ;
                // This group uses a HasValue guard instead of the NaN test. A null value skips
                // every check and adds no error, while any present value goes through the same
                // int, positive and eight-digit sequence as the NaN-guarded properties.
                RuleFor(p => p.IntroductoryMeetings)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => p.IntroductoryMeetings.HasValue, ApplyConditionTo.AllValidators)
                ;
                RuleFor(p => p.FinancialAnalysis)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => p.FinancialAnalysis.HasValue, ApplyConditionTo.AllValidators)
                ;
                RuleFor(p => p.PresentationOfSolutions)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => p.PresentationOfSolutions.HasValue, ApplyConditionTo.AllValidators)
                ;
                RuleFor(p => p.ContractsSigned)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => p.ContractsSigned.HasValue, ApplyConditionTo.AllValidators)
                ;
                RuleFor(p => p.Recommendations)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidInt).WithMessage("ERR_MSG_INT")
                .Must(ValidatorHelpers.IsPositiveIntValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => p.Recommendations.HasValue, ApplyConditionTo.AllValidators)
                ;
                // These properties, down to SignatureSoS, use the long-typed helpers for the first
                // two checks, so a failed type check reports ERR_MSG_LONG instead of ERR_MSG_INT.
                // They still share the eight-digit cap with the int-checked properties, and null
                // skips the whole chain.
                RuleFor(p => p.ServiceMeeting)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidLong).WithMessage("ERR_MSG_LONG")
                .Must(ValidatorHelpers.IsPositiveLongValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => p.ServiceMeeting.HasValue, ApplyConditionTo.AllValidators)
                ;
                RuleFor(p => p.AccompanyingRecruitment)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidLong).WithMessage("ERR_MSG_LONG")
                .Must(ValidatorHelpers.IsPositiveLongValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => p.AccompanyingRecruitment.HasValue, ApplyConditionTo.AllValidators)
                ;
                RuleFor(p => p.CallPartyRecruiting)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidLong).WithMessage("ERR_MSG_LONG")
                .Must(ValidatorHelpers.IsPositiveLongValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => p.CallPartyRecruiting.HasValue, ApplyConditionTo.AllValidators)
                ;
                RuleFor(p => p.Recruitment)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidLong).WithMessage("ERR_MSG_LONG")
                .Must(ValidatorHelpers.IsPositiveLongValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => p.Recruitment.HasValue, ApplyConditionTo.AllValidators)
                ;
                RuleFor(p => p.SelectionSession)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidLong).WithMessage("ERR_MSG_LONG")
                .Must(ValidatorHelpers.IsPositiveLongValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => p.SelectionSession.HasValue, ApplyConditionTo.AllValidators)
                ;
                // This is the last rule registered inside the exact-type condition. Any rule added
                // after the closing brace of this lambda would run regardless of the runtime type
                // check.
                RuleFor(p => p.SignatureSoS)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidLong).WithMessage("ERR_MSG_LONG")
                .Must(ValidatorHelpers.IsPositiveLongValue).WithMessage("ERR_MSG_POSITIVE_NUMBER")
                .Must(ValidatorHelpers.IsValueMaxEightDigit).WithMessage("ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT")
                .When(p => p.SignatureSoS.HasValue, ApplyConditionTo.AllValidators)
                ;
            });
        }

        /// <summary>
        /// Returns true only when the current security context carries a non-null UserId. It
        /// fetches the context from siteToken on each call, so the result reflects whoever is
        /// signed in at the moment of validation. Neither argument is read; the answer depends only
        /// on the security context.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Runs every registered rule against the entity in one pass. The returned result collects
        /// the failures from all properties together, each holding the message key of its
        /// property's first failed check, and it contains no errors when every applicable chain
        /// passes or when the runtime type condition skips the rules.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SnPlanning entity)
        {
            return Validate(entity);
        }
    }
}
