/*
 * Decides whether the current user may create or change a PRIVALIO task, using a logged-in rule
 * and a whole-model rule. The model rule looks up the stored task by ItemId. With none, the model
 * is treated as a creation and judged on the caller's roles, title and status; otherwise it is an
 * update compared field by field against the stored copy. Field checks read fixed lists, the
 * security context and the repository, and IsSatisfiedby runs both rules through base.Validate.
 */
using Selise.Ecap.Entities.PrimaryEntities.PRIVALIO;
using Selise.Ecap.Entities.PrimaryEntities.PRIVALIO.Task;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using FluentValidation;
using System;
using System.Collections.Generic;
using System.Linq;
using TagValidators.MigratedFromWorkflow;


namespace TagValidators.TagBasedValidators.PRIVALIO
{
    // Validates on creation of task and task updates.
    public class IsWELVENIATaskTitle : ITagSpecificValidator<PRIVALIOTask>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public IsWELVENIATaskTitle(IValidationRepository validationRepository,
        ISecurityContextProvider siteToken
        )
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;
            RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
           .WithMessage("You are not LoggedIn user (IsWELVENIATaskTitle)");
            RuleFor(model => (PRIVALIOTask)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsValidTaskInfo)
           .WithMessage("You don't have enough permission or the model is invalid (IsWELVENIATaskTitle)");

        }

        /// <summary>
        /// Exact, case-sensitive match against the three listed priorities; null is not in the list
        /// and fails.
        /// </summary>
        private bool IsAValidPriority(string Priority) => new List<string>() { "Low", "Medium", "High" }.IndexOf(Priority) > -1;
        private bool IsValidTaskDate(DateTime? StartDate, DateTime? EndTime)
        {
            // Passes when either date is missing; otherwise the end must be on or after the start,
            // so equal dates pass.
            return !StartDate.HasValue || !EndTime.HasValue || DateTime.Compare(EndTime.Value, StartDate.Value) >= 0;
        }
        public bool IsValidDate(DateTime? value)
        {
            // The floor is a December 1900 date whose day is today's day of the month, e.g. on the
            // 15th it is 15 December 1900; a null value makes the lifted comparison false, so null
            // passes.
            DateTime minDate = new DateTime(1900, 12, DateTime.Today.Day);

            if (value < minDate)
            {
                return false;
            };
            return true;

        }
        private bool IsCreator(string CreatorId)
        {
            // False when the context has no user id, since null?.Equals yields null and null ==
            // true is false.
            return _siteToken.GetSecurityContext().UserId?.Equals(CreatorId) == true;
        }
        public bool IsAssignee(string[] AllowedToUpdateIds)
        {
            string userId = _siteToken.GetSecurityContext().UserId;
            foreach (string id in AllowedToUpdateIds)
            {
                if (userId?.Equals(id) == true)
                    return true;
            }
            return false;
        }
        public bool IsAllowdToCreate(List<string> AllowedRoles)
        {
            SecurityContext context = _siteToken.GetSecurityContext();
            // True when the user's roles and the allowed list share at least one name, compared
            // exactly.
            return context.Roles.ToList().Intersect(AllowedRoles).Count() > 0;
        }
        private bool IsAValidStatus(string Status)
        {
            SecurityContext context = _siteToken.GetSecurityContext();
            var AllowedList = new List<string>() { "To Do", "In Progress", "Done", "Archived", "Others" };
            return AllowedList.IndexOf(Status) >= 0;
        }

        private bool IsValidPartner(string partnerId)
        {
            var existingTask = _validationRepository.GetItems<PRIVALIOOrganization>(x => x.ItemId == partnerId).FirstOrDefault();
            return (existingTask != null);
        }

        private bool IsValidCCs(string[] CCList, string partnerId)
        {
            if (partnerId != null)
            {
                PRIVALIOOrganization partnerInfo = _validationRepository.GetItems<PRIVALIOOrganization>(x => x.ItemId == partnerId).FirstOrDefault();

                // Intersect yields distinct shared values, so the rule holds only when both lists
                // hold the same values and the task's list has no repeats. For example, [A,B]
                // against [B,A] gives 2 = 2 = 2 and passes, while [A,A] against [A] gives 1 versus
                // 2 and fails.
                var leftOver = CCList.Intersect(partnerInfo.CompetencyCenterList);

                bool did = leftOver.Count() == CCList.Length && leftOver.Count() == partnerInfo.CompetencyCenterList.Length;

                return did;
            }
            return true;
        }
        private bool IsAValidTaskCategory(String category) => new List<string>() { "ROUTINE","NONROUTINE","MEETING", "TRAINING","TROUBLESHOOTING","RM_MEETING","ILLUSTRATION","WEBINAR","OTHER"}.IndexOf(category) > -1;
        public bool IsValidTaskInfo(PRIVALIOTask taskModel)
        {
            var allowedList = new List<string> { "admin", "internal sales manager", "internal sales", "internal ops" };
            PRIVALIOTask existingTask = _validationRepository.GetItems<PRIVALIOTask>(x => x.ItemId == taskModel.ItemId).FirstOrDefault();
            // No stored task with this ItemId means the model is a new task.
            if (existingTask == null || existingTask.ItemId != taskModel.ItemId)
            {
                // Creation needs one of the listed roles, a title passing IsString and
                // IsLengthMaxFifty, and a status from the fixed list; other fields are not checked
                // on this path.
                return IsAllowdToCreate(allowedList) && (ValidatorHelpers.IsString(taskModel.Title) && ValidatorHelpers.IsLengthMaxFifty(taskModel.Title)) && (ValidatorHelpers.IsString(taskModel.Status) && IsAValidStatus(taskModel.Status));
            }


            bool IsCreatorModifide = IsCreator(existingTask.CreatedBy);
            bool IsAssigneeModifide = IsAssignee(existingTask.IdsAllowedToUpdate);
            // Each flag below is true when the field is unchanged or its new value passes that
            // field's check; the update title uses IsLengthMaxTwoFifty, a different helper from
            // the creation path.
            bool TitleModifide = (existingTask.Title == taskModel.Title || (!string.IsNullOrEmpty(taskModel.Title) && ValidatorHelpers.IsLengthMaxTwoFifty(taskModel.Title)));
            bool StatusModifide = (existingTask.Status == taskModel.Status || IsAValidStatus(taskModel.Status));
            bool StartDateModifide = (existingTask.StartDate == taskModel.StartDate) || (IsValidDate(taskModel.StartDate) && IsValidTaskDate(taskModel.StartDate, taskModel.EndDate));
            bool EndDateModifide = existingTask.EndDate == taskModel.EndDate || (IsValidDate(taskModel.EndDate) && IsValidTaskDate(taskModel.StartDate, taskModel.EndDate));
            bool PartnerModifide = (existingTask.Partner == taskModel.Partner) || IsValidPartner(taskModel.Partner);
            bool RelatedToCategoryModifide = (existingTask.RelatedToCategory == taskModel.RelatedToCategory) || IsAValidTaskCategory(taskModel.RelatedToCategory);
            bool PriorityModifide = (existingTask.Priority == taskModel.Priority) || IsAValidPriority(taskModel.Priority);
            bool CCModifide = IsValidCCs(taskModel.CompetenceCenterList, taskModel.Partner);
            // A status change must come alone: every other field, Description included, must equal
            // the stored value, the CC lists must pass, and either the creator or a listed
            // assignee may make it.
            if (existingTask.Status != taskModel.Status)
            {
                return (existingTask.Title == taskModel.Title && existingTask.Description == taskModel.Description &&
                        existingTask.StartDate == taskModel.StartDate && existingTask.EndDate == taskModel.EndDate &&
                        existingTask.Partner == taskModel.Partner && CCModifide &&
                        existingTask.RelatedToCategory == taskModel.RelatedToCategory && existingTask.Priority == taskModel.Priority) &&
                        (StatusModifide) && (IsCreatorModifide || IsAssigneeModifide);
            }
            // Without a status change only the creator may edit, and every field flag must hold;
            // Description is not compared on this path.
            return IsCreatorModifide && TitleModifide && StatusModifide && StartDateModifide && EndDateModifide
                && PartnerModifide && RelatedToCategoryModifide && PriorityModifide && CCModifide;

        }


        /// <summary>
        /// Both arguments are ignored; the rule passes whenever the security context has a user id.
        /// </summary>
        public bool IsLoginUser(EntityBase arg1, string arg2)
        {
            var userId = _siteToken.GetSecurityContext().UserId;
            return userId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(PRIVALIOTask entity)
        {
            return base.Validate(entity);
        }




    }

}
