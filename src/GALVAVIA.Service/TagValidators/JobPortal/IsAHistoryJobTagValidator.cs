/*
 * Validates a JobPortalHistory event entry. The performer's person id must match a stored Person,
 * and event name, entity name and entity id must be present. The event date must fall on the
 * current UTC day. IsSatisfiedby runs these rules through Validate.
 */
using System;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Entities.PrimaryEntities.JobPortal;
using FluentValidation.Results;
using FluentValidation;
using Selise.Ecap.Infrastructure;
using System.Linq;

namespace TagValidators
{
    public class IsAHistoryJobTagValidator : ITagSpecificValidator<JobPortalHistory>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsAHistoryJobTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            RuleFor(m => m.PerformedBy._id).Must(BeAnExistingPerson).WithMessage("INVALID_PERFORMER");
            RuleFor(m => m.EventName).NotEmpty().WithMessage("EVENT_NAME_REQUIRED");
            // NotEmpty rejects the default DateTime value, and IsValidDate then requires the date
            // to be today.
            RuleFor(m => m.EventDate).NotEmpty().WithMessage("EVENT_DATE_REQUIRED").Must(IsValidDate).WithMessage("INVALID_DATE");
            RuleFor(m => m.EntityName).NotEmpty().WithMessage("ENTITY_NAME_REQUIRED");
            RuleFor(m => m.EntityId).NotEmpty().WithMessage("ENTITY_ID_REQUIRED");

        }
        /// <summary>
        /// Maps EntityName to a collection, one of "Job", "Candidate" or "Employer", and checks
        /// that an item with EntityId exists there. Any other name, including a different letter
        /// case, returns false.
        /// </summary>
        private bool CheckEntity(JobPortalHistory arg)
        {

            if (arg.EntityName=="Job")
            {
               return validationRepository.GetItems<Job>(x => x.ItemId == arg.EntityId).Any();
            }
            else if(arg.EntityName == "Candidate")
            {
                return validationRepository.GetItems<Candidate>(x => x.ItemId == arg.EntityId).Any();
            }
            else if(arg.EntityName=="Employer")
            {
                return validationRepository.GetItems<Employer>(x => x.ItemId == arg.EntityId).Any();
            }
            return false;
        }

        /// <summary>
        /// Compares only the calendar day, ignoring the time of day, and does not convert arg to
        /// UTC first. An event stamped 23:59 yesterday and validated just after midnight UTC
        /// therefore fails.
        /// </summary>
        private bool IsValidDate(DateTime arg)
        {
            if(arg.Date!=DateTime.UtcNow.Date)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// An empty id fails before any repository query. Otherwise the id must match the ItemId of
        /// a stored Person.
        /// </summary>
        private bool BeAnExistingPerson(string personId)
        {
            if (string.IsNullOrEmpty(personId)) return false;
            return validationRepository.GetItems<Selise.Ecap.Entities.PrimaryEntities.PlatformDataService.Person>(x => personId == x.ItemId).Any();
        }
       
        public override ValidationResult IsSatisfiedby(JobPortalHistory entity)
        {
            return this.Validate(entity);
        }
    }
}
