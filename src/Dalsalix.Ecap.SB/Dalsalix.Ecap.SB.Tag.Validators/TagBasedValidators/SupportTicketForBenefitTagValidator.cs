/*
 * Decides whether a SupportTicket parent may be connected to a ProjectBenifit child by checking
 * that the ticket belongs to the signed-in user's network partner company. A single rule calls
 * BeSatisfiedByBusiness, which loads the ticket, the benefit, the user's company link and the
 * company from the validation repository, then compares ids. Every failure shares one message, so
 * the result does not say which check failed. Entities whose runtime type is not exactly
 * Connection get no rules.
 */
using FluentValidation;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using System;
using SupportTicket = Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SAA.SupportTicket;
using ProjectBenifit = Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SAA.ProjectBenifit;
using Company = Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService.Company;
namespace TagValidators.TagBasedValidators
{
    public class SupportTicketForBenefitTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public SupportTicketForBenefitTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(Connection),
                () =>
                {
                    RuleFor(model => (model as Connection).ParentEntityID)
                            .Cascade(CascadeMode.StopOnFirstFailure)
                            .Must(BeSatisfiedByBusiness)
                            .WithMessage("SupportTicket not found OR ProjectBenifit not found OR " +
                             "User Company connection not found with tag UserOfNwp OR Company failed to resolve OR " +
                             "NetworkPartnerId in Support-ticket is null/empty or NetworkPartnerId " +
                             "doesn't match with CompanyId");

                });
        }
        private bool BeSatisfiedByBusiness(EntityBase arg1, string arg2)
        {

            // The ticket and benefit are fetched before the company link check, so these two
            // lookups run even when the method then returns early.
            var supportTicket = (SupportTicket) validationRepository.GetFullItemById((arg1 as Connection).ParentEntityID, "SupportTicket", typeof(SupportTicket));
            var projectBenefit = (ProjectBenifit)validationRepository.GetFullItemById((arg1 as Connection).ChildEntityID, "ProjectBenifit", typeof(ProjectBenifit));
            // Asks for a Company parent of the current user under the User-Of-NWP tag. The
            // ParentEntityID of the returned Connection is then used as the company id.
            var userCompany = (Connection)validationRepository.GetParent("User", siteToken.UserId, "Company", new string[] { "User-Of-NWP" }, typeof(Connection));
            // Without that link there is no company to compare, so the rule fails at once.
            if (userCompany == null) { return false; }
            var company = (Company)validationRepository.GetFullItemById(userCompany.ParentEntityID, "Company", typeof(Company));

            // The string comparison is ordinal and case-sensitive: NetworkPartnerId "c12" matches
            // ItemId "c12" but not "C12". A null or empty NetworkPartnerId fails before the
            // comparison is made.
            return supportTicket != null && 
                projectBenefit != null && 
                company != null && 
                !string.IsNullOrEmpty(supportTicket.NetworkPartnerId) && supportTicket.NetworkPartnerId.Equals(company.ItemId);
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
