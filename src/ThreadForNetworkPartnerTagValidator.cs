/*
 * Validates a Connection from a message thread (parent) to a Person (child) with one combined
 * rule. The rule follows the thread to its support ticket and the logged-in user to their company.
 * It then requires the ticket's NetworkPartnerId to match that company and the person to have been
 * created by the current user. All failures share one message, so it does not say which check
 * failed.
 */
using System;
using Dalsalix.Ecap.Entity;
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Infrastructure;

using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SAA;

namespace TagValidators.TagBasedValidators
{
    public class ThreadForNetworkPartnerTagValidator : ITagSpecificValidator

    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public ThreadForNetworkPartnerTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            this.When(model => model.GetType() == typeof(Connection), () =>
                {
                    this.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(BeSatisfiedByBusiness).WithMessage("Refered person doesn't exist/is not created by the loggedin User OR Corresponding company failed to resolve OR Corresponding support-ticket failed to resolve OR networkpartnerId is empty in supportTicket OR networkpartnerId doesn't match with companyId");
                });

        }
        #region Validators
        /// <summary>
        /// Receives the whole Connection so it can read both IDs, and returns false early when
        /// either linking connection is absent.
        /// </summary>
        private bool BeSatisfiedByBusiness(EntityBase arg1, string arg2)
        {
            Connection threadconnection = arg1 as Connection;
            String personItemId = threadconnection.ChildEntityID;

            // Looks up the SupportTicket parent connection of this thread, tagged
            // "SupportTicket-For-MessageThread"; its ParentEntityID is used as the ticket ID
            // loaded next.
            Connection connection_threadWithSupportTicket = (Connection)validationRepository.GetParent("MessageThread", threadconnection.ParentEntityID, "SupportTicket", new string[] { "SupportTicket-For-MessageThread" }, typeof(Connection));
            if (connection_threadWithSupportTicket == null) return false; //Corresponding ticket isnot found
            SupportTicket sp = (SupportTicket)validationRepository.GetFullItemById(connection_threadWithSupportTicket.ParentEntityID, "SupportTicket", typeof(SupportTicket));
            Person person = (Person)validationRepository.GetFullItemById(personItemId, "Person", typeof(Person));
            // Resolves the company linked to the current user by a "User-Of-NWP" connection;
            // without one, the rule fails before any company lookup.
            Connection connection_userWithNWP = (Connection)validationRepository.GetParent("User", siteToken.UserId, "Company", new string[] { "User-Of-NWP" }, typeof(Connection));
            if (connection_userWithNWP == null) return false; //Corresponding user failed to resolve
            Company company = (Company)validationRepository.GetFullItemById(connection_userWithNWP.ParentEntityID, "Company", typeof(Company));
            // Passes only if every part holds. For example, a ticket NetworkPartnerId of "c1" with
            // a company ItemId of "c1" passes, while an empty NetworkPartnerId or a different
            // company fails.
            if (person != null && person.CreatedBy.Equals(siteToken.UserId) && company != null && sp != null && !String.IsNullOrEmpty(sp.NetworkPartnerId) && sp.NetworkPartnerId.Equals(company.ItemId))
                return true;
            return false;
        }

        #endregion
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Ecap.Entity.EntityBase entity)
        {
            return Validate(entity);
        }

    }
}
