/*
 * Validates an SLPCLead for add or update as a FluentValidation rule set. The constructor
 * registers two rules: a login check, then a whole-model check that looks up a stored lead with
 * the same ItemId through the validation repository. With no stored lead, the caller needs one of
 * the listed roles, both names and the partner must pass, and so must either the email or the
 * country code plus phone number. With a stored lead, any field equal to its stored value passes
 * unchecked, and the caller must be the creator or hold a listed role. IsSatisfiedby runs both
 * rules through Validate.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.PortalEachicsM;
using Selise.Ecap.Entities.PrimaryEntities.SalesPartner;
using Selise.Ecap.Entities.PrimaryEntities.SLPC;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using SeliseBlocks.Genesis.Framework;
using SeliseBlocks.Genesis.Framework.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
	public class IsWELVENIALead : ITagSpecificValidator<SLPCLead>
	{
		private readonly IValidationRepository _validationRepository;
		private readonly ISecurityContextProvider _siteToken;

        public IsWELVENIALead(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
		{
			_validationRepository = validationRepository;
			_siteToken = siteToken;

			// The cascade mode only stops further checks inside this rule, so the model rule below
			// still runs when no user is signed in.
			RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure)
										  .Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsWELVENIALead)");

			// The cast hands the whole model to IsValidLeadInfo as the property value.
			RuleFor(model => (SLPCLead)model).Cascade(CascadeMode.StopOnFirstFailure)
											 .Must(IsValidLeadInfo).WithMessage("add or update model is not valid (IsWELVENIALead)");
        }

        private bool IsValidLeadInfo(SLPCLead leadModel)
        {
			var existedLead = _validationRepository.GetItems<SLPCLead>(x => x.ItemId == leadModel.ItemId).FirstOrDefault();

			var roles = new List<string> { "admin", "internal sales manager", "internal sales" };

			if (existedLead == null || (existedLead != null && existedLead.ItemId != existedLead.ItemId))
			{
				bool IsRoleMatched = IsAllowdToCreate(roles);
				var IsValidFirstName = IsValidName(leadModel.FirstName);
				var IsValidLastName = IsValidName(leadModel.LastName);
				var IscheckEmail = ValidatorHelpers.isValidEmail(leadModel.Email);
				var IsValidCountryCode = this.IsValidCountryCode(leadModel.PhoneNumberCountryCode);
				var IscheckPhoneNumber = IsValidPhoneNumber(leadModel.PhoneNumber);
				var isValidPartner = IsValidPartner(leadModel);


				// Example: an invalid email still passes if the country code matches a stored
				// dialing code and the phone number is "12345".
				return IsRoleMatched && IsValidFirstName && IsValidLastName && (IscheckEmail || (IsValidCountryCode && IscheckPhoneNumber)) && isValidPartner;
			}
			var IsCreatedBy = IsCreator(existedLead.CreatedBy);
			// An unchanged value passes even when empty, so a stored null FirstName can be resent
			// as null.
			var IsValidname = leadModel.FirstName == existedLead.FirstName || IsValidName(leadModel.FirstName);
			var IsValidlastName = leadModel.LastName == existedLead.LastName || IsValidName(leadModel.LastName);
			var Isemail = leadModel.Email == existedLead.Email || ValidatorHelpers.isValidEmail(leadModel.Email);
			var IsCountryCode = (leadModel.PhoneNumberCountryCode == existedLead.PhoneNumberCountryCode) || IsValidCountryCode(leadModel.PhoneNumberCountryCode);
			var IsPhoneNumber = (leadModel.PhoneNumber == existedLead.PhoneNumber) || IsValidPhoneNumber(leadModel.PhoneNumber);
			var isPartner = leadModel.PartnerOrganizationOrgID == existedLead.PartnerOrganizationOrgID || IsValidPartner(leadModel);

			return (IsCreatedBy || IsAllowdToCreate(roles)) && IsValidname && IsValidlastName && (Isemail || (IsCountryCode && IsPhoneNumber)) && isPartner; 
		}

		private bool IsCreator(string CreatorId) {
			// A null UserId makes the conditional call yield null, and null == true is false.
			return _siteToken.GetSecurityContext().UserId?.Equals(CreatorId) == true;
		} 

		private bool IsEmailExists(string email)
		{
			return _validationRepository.GetItems<Selise.Ecap.Entities.PrimaryEntities.PlatformDataService.Person>(x => x.Email == email).FirstOrDefault() != null;
        }

		private bool IsAllowdToCreate(List<string> AllowedRoles)
		{
			// Intersect uses default string equality, so a role "Admin" does not match "admin".
			var RoleList = _siteToken.GetSecurityContext().Roles.ToList().Intersect(AllowedRoles);
			var role = RoleList.Count();
			return role > 0;
		}

		private bool IsValidName(string Name)
		{
			if (!string.IsNullOrEmpty(Name))
			{
				return true;
			}
			return false;
        }

		private bool IsValidCountryCode(string CountryCode)
		{
			// The code must equal a stored CountryInfo.DialingCode exactly.
			return _validationRepository.GetItems<CountryInfo>(x => x.DialingCode == CountryCode).FirstOrDefault() != null;
        }

        private bool IsValidPhoneNumber(string PhoneNumber)
        {
			// Accepts 1 to 20 characters of any kind; digits are not checked.
			if (!string.IsNullOrEmpty(PhoneNumber) && PhoneNumber.Length <= 20)
			{
				return true;
			}
			return false;
        }
		private bool IsValidPartner(SLPCLead leadModel)
		{
			var organozation = _validationRepository.GetItems<Selise.Ecap.Entities.PrimaryEntities.SLPC.SLPCOrganization>(x => x.OrgID == leadModel.PartnerOrganizationOrgID).FirstOrDefault();
			// An organization ID with no stored SLPCOrganization still passes when it is non-null
			// and flagged as proposed.
			var newUserId = leadModel.PartnerOrganizationOrgID != null && leadModel.IsOrgIdSLPCLeadPartnerProposedId;
			return organozation != null || newUserId == true;
		}
		/// <summary>
		/// Receives the root object and the ItemId from Must but uses neither; only the presence of
		/// a UserId counts.
		/// </summary>
		public bool IsLoginUser(EntityBase arg1, string arg2)
		{
			return _siteToken.GetSecurityContext().UserId != null;
		}

		public override ValidationResult IsSatisfiedby(SLPCLead entity)
		{
			return base.Validate(entity);
		}
	}
}
