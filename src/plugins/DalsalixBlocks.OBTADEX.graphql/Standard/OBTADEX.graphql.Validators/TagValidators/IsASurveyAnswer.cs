/*
 * Validates a SurveyAnswer before it is accepted, using FluentValidation rules registered once in
 * the constructor. Callers invoke IsSatisfiedby, which runs those rules and returns the collected
 * errors as message keys. Each property has its own chain that stops at its first failing check,
 * so cheap shape checks (present, string, GUID) guard the more specific ones. The person check is
 * the only one shown that queries the repository, through IsPersonExist.
 */
using System;
using Microsoft.Extensions.Logging;
using Dalsalix.Ecap.GraphQL.TagValidator;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entities.PrimaryEntities.StorageService;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformAuthService;
using Dalsalix.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsASurveyAnswer : ITagSpecificValidator<SurveyAnswer>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ILogger<IsASurveyAnswer> ecapLogger;
        private readonly ISecurityContextProvider siteToken;

        public IsASurveyAnswer(IValidationRepository validationRepository, ILogger<IsASurveyAnswer> ecapLogger, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Rules apply only when the runtime type is exactly SurveyAnswer; a subclass instance
            // skips every rule and validates with no errors.
            When(model => model.GetType() == typeof(SurveyAnswer), () =>
            {
                // Because of CascadeMode.Stop, the repository lookup in IsPersonExist runs only
                // for a value that already passed the GUID check; for example, a blank id yields
                // only ERR_MSG_REQUIRED.
                RuleFor(p => p.PersonId).Cascade(CascadeMode.Stop)
                                        .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                        .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                        .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING")
                                        .Must(IsPersonExist).WithMessage("ERR_MSG_INVALID_PERSONID");
                RuleFor(p => p.Type).Cascade(CascadeMode.Stop)
                                        .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                        .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                        .Must(DataValidationHelper.IsRiskProfile).WithMessage("ERR_MSG_NOT_RISKPROFILE");
                RuleFor(p => p.QuestionKey).Cascade(CascadeMode.Stop)
                                        .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                        .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                        .Must(DataValidationHelper.IsValidRiskProfileQuestion).WithMessage("ERR_MSG_INVALID_QUESTION_KEY");
                // The first lambda argument is the whole SurveyAnswer, so the answer is tested
                // against the entity's QuestionKey; cascading stops only within one chain, so this
                // check still runs when QuestionKey failed its own rule.
                RuleFor(p => p.Answer).Cascade(CascadeMode.Stop)
                                        .Must(DataValidationHelper.IsValidArray).WithMessage("ERR_MSG_REQUIRED")
                                        .Must((p, context) => DataValidationHelper.IsRiskProfileAnswerExist(p.QuestionKey, p.Answer)).WithMessage("ERR_MSG_INVALID_ANSWER");
                RuleFor(p => p.AnswerType).Cascade(CascadeMode.Stop)
                                        .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                        .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                        .Must(DataValidationHelper.IsValidRiskProfileAnswerType).WithMessage("ERR_MSG_INVALID_ANSWER_TYPE");
                // Weight is only required to be a present string; no range or numeric check is
                // applied.
                RuleFor(p => p.Weight).Cascade(CascadeMode.Stop)
                                        .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                        .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING");
                RuleFor(p => p.GroupKey).Cascade(CascadeMode.Stop)
                                        .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                                        .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                                        .Must(DataValidationHelper.IsValidRiskProfileGroupKey).WithMessage("ERR_MSG_INVALID_GROUP_KEY");
            });
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
           return siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Entry point for callers; returns FluentValidation's result, whose errors carry the
        /// message keys set in the constructor.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SurveyAnswer entity)
        {
            return Validate(entity);
        }

        /// <summary>
        /// Returns false when the repository finds nothing or returns an object that is not a
        /// Person, since the is-not pattern is true for both null and another type.
        /// </summary>
        private bool IsPersonExist(string personId)
        {
            if (validationRepository.GetFullItemById(personId, typeof(Person).Name, typeof(Person)) is not Person item)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Counts the ids that resolve to a File and succeeds only when every id did; an empty
        /// array gives 0 == 0 and passes, and a repeated id is looked up and counted each time.
        /// </summary>
        private bool IsFileExist(string[] fileIds)
        {
            int count = 0;
            foreach (string fileId in fileIds)
            {
                if (validationRepository.GetFullItemById(fileId, typeof(File).Name, typeof(File)) is File item)
                {
                    count = count + 1;
                }
            }

            if (fileIds.Length == count)
            {
                return true;
            }

            return false;
        }
    }
}
