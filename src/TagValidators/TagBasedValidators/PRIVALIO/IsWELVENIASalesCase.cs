using FluentValidation;
using FluentValidation.Results;
using Microsoft.Extensions.Logging;
using Selise.Ecap.Entities.PrimaryEntities.PortalEachicsM;
using Selise.Ecap.Entities.PrimaryEntities.PositionPartner;
using Selise.Ecap.Entities.PrimaryEntities.SLPC;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using SeliseBlocks.Genesis.Framework;
using SeliseBlocks.Genesis.Framework.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
	/// <summary>
	/// Tag based validator for any operation with sales case
	/// </summary>
	/// 
	/// <value>
	/// <remarks>
	/// <strong>Functional Description: </strong>This Validator class is responsible for validating SLPC Sales Case information 
	/// like case name or case id , product, premium amount etc. It validates token information , mandatory info availability &
	/// equality with previous record by case name or case id to perform any operation with sales case.<br/><br/>
	/// </remarks>
	/// </value>
	public class IsWELVENIASalesCase : ITagSpecificValidator<SLPCSalesCase>
	{
		private readonly IValidationRepository _validationRepository;
		private readonly ISecurityContextProvider _siteToken;
		private readonly ILogger<IsWELVENIASalesCase> _logger;

        public IsWELVENIASalesCase(IValidationRepository validationRepository, ISecurityContextProvider siteToken)        
		{
			_validationRepository = validationRepository;
			_siteToken = siteToken;

			// Only the security context is checked here; the item id value is ignored.
			RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure)
										  .Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsWELVENIASalesCase)");

			// The stop-on-failure cascade is per rule, so this rule still runs when the login rule
			// fails.
			RuleFor(model => (SLPCSalesCase)model).Cascade(CascadeMode.StopOnFirstFailure)
											 .Must(IsAllowedToAddOrUpdate).WithMessage("add or update is not valid (IsWELVENIASalesCase)");
		}


		#region Validation Methods Private
		/// <summary>
		/// Checks if the number provided for any sales case is within the limit of 15 digit
		/// </summary>
		private bool IsValidNumberOfDigit(double value)
		{
			// The upper bound is the largest 15-digit integer. Negatives fail, NaN fails both
			// comparisons, and fractions such as 12.5 pass.
			if (value >= 0 && value <= 999999999999999)
				return true;
			
			return false;
		}

		/// <summary>
		/// Validates Boolean value given by case, true or false value from input should be valid for both
		/// </summary>
		private bool IsValidBoolean(bool value)
		{
			return value || !value;
		}


        /// <summary>
        /// check the validation of SpecialAsset
        /// </summary>
        private bool IsValidSpecialAsset(bool IsSpecialAsset)
		{
			return IsSpecialAsset || !IsSpecialAsset;
		}

		/// <summary>
		/// check if the passing Condition is validated by souyly passed conditions
		/// </summary>
		private bool IsAValidCountry(string CountryName)
		{
			// Matches on the country name, not on a code.
			var country = _validationRepository.GetItems<Selise.Ecap.Entities.PrimaryEntities.PlatformDataService.CountryInfo>(x => x.Name == CountryName).FirstOrDefault();
			return country != null && country.Name != null;
		}

		/// <summary>
		/// check if the passing condition is validated by only passed currencies
		/// </summary>
		private bool IsAValidCurrency(string Currency)
		{
			// The match is exact and case-sensitive, so "usd" fails. A null currency is not found
			// and fails.
			string[] split = { "USD", "CHF", "EUR", "GBP", "SGD", "Other" };
			return Array.IndexOf(split, Currency) >= 0;			
		}

        /// <summary>
        /// check if the product is Life Asset Portfolio - Life Insurance and Capitalisation",or
        /// Variable Universal Life - VUL
        /// </summary>
        private bool IsAValidProduct(string ProductName)
        {
            // Product names must match these strings exactly, including spacing and the hyphen.
            string[] split = { "Variable Universal Life - VUL", "Life Asset Portfolio - Life Insurance and Capitalisation" };
            return Array.IndexOf(split, ProductName) >= 0;
        }

        /// <summary>
        /// check the validity of partner's input
        /// </summary>
        private bool IsAValidPartner(string PartnerId)
		{
			var partner = _validationRepository.GetItems<Selise.Ecap.Entities.PrimaryEntities.SLPC.SLPCOrganization>(x => x.ItemId == PartnerId).FirstOrDefault();
			return partner != null && partner.ItemId != null;
		}

        /// <summary>
        /// check the validity of the internal sales person
        /// </summary>
        private bool IsValidISPerson(string personId)
		{
			var person = _validationRepository.GetItems<Selise.Ecap.Entities.PrimaryEntities.PlatformDataService.Person>(x => x.ItemId == personId).FirstOrDefault();
			return person != null && person.ItemId != null;
		}

		/// <summary>
		/// Used to validate Date
		/// </summary>
		private bool IsValidDate(DateTime? value)
		{
	
			// The cutoff is December 1900 on today's day of the month. For example, on the 15th
			// any date before 15 Dec 1900 fails. A null value compares false and is accepted.
			DateTime year = new DateTime(1900,12, DateTime.Today.Day);

			if (value < year)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Validates if any case name or caseID is provided.
		/// </summary>
		private bool IsValidCaseNameOrCaseId(SLPCSalesCase SalesCase)
		{
			// Either field being non-empty is enough; both may be given.
			if (!string.IsNullOrEmpty(SalesCase.CaseName) || !string.IsNullOrEmpty(SalesCase.CaseId))
			{
				return true;
			}
			return false;
		}

        /// <summary>
        /// Validates if the provided case stage is a valid one or not
        /// </summary>
        private bool IsAValidStage(SLPCSalesCase SalesCase)
		{
			// A stage is valid only for the case's own product. The same stage name under another
			// product does not match.
			var Stage = _validationRepository.GetItems<Selise.Ecap.Entities.PrimaryEntities.SLPC.SLPCSalesCaseStage>(x => x.ProductName == SalesCase.ProductName && x.StageName == SalesCase.CurrentCaseStage).FirstOrDefault();
			return Stage != null && Stage.ItemId != null;
		}

        /// <summary>
        /// used to validate if user has proper role to create a role or not. It return true or false
        /// if role is matched or not.
        /// </summary>
        private bool IsAllowdToCreate(List<string> AllowedRoles)
		{
			var RoleList = _siteToken.GetSecurityContext().Roles.ToList().Intersect(AllowedRoles);
			var role = RoleList.Count();
			return role > 0;
		}

        /// <summary>
        /// used to validate if user has proper role for performing operation with sales case or not. It return true or false
        /// if signed in user is lead creator or sales case owner or not.
        /// </summary>
        private bool IsAllowedToAddOrUpdate(SLPCSalesCase SalesCase)
		{
			var existedSalesCase = _validationRepository.GetItems<SLPCSalesCase>(x => x.ItemId == SalesCase.ItemId).FirstOrDefault();
			var roles = new List<string> { "admin", "internal sales manager", "internal sales" , "internal ops"};

			// No stored case means a create. One of the roles is required and all fields are
			// checked fresh.
			if (existedSalesCase == null || existedSalesCase.ItemId == null)
			{
				bool IsRoleMatched = IsAllowdToCreate(roles);
				var IsValidCaseInfo = IsValidCaseNameOrCaseId(SalesCase); 
				var isValidproductname = IsAValidProduct(SalesCase.ProductName);
				var IsValidPremiumAmount = IsValidNumberOfDigit(SalesCase.PremiumAmount);
				var IsValidCurrency = IsAValidCurrency(SalesCase.Currency);
				var IsValidCountry = IsAValidCountry(SalesCase.Country);
				var IsValidSpecialAsset = this.IsValidSpecialAsset(SalesCase.IsSpecialAsset);				
				var IsValidIsCaseCompleted = IsValidBoolean(SalesCase.IsCaseCompleted);
				var IsValidInterSalesPersonId = IsValidISPerson(SalesCase.InternalSalesPersonId);

				return IsRoleMatched && IsValidCaseInfo && isValidproductname && IsValidPremiumAmount && IsValidCurrency && IsValidCountry && IsValidSpecialAsset && IsValidIsCaseCompleted && IsValidInterSalesPersonId;
			}
			else
			{
				// A completed case rejects every change, whatever the caller's role.
				if (existedSalesCase.IsCaseCompleted)
				{
					return false;
				}

				// Otherwise the caller must hold one of the roles or be the creator of the stored
				// case.
				if (!IsAllowdToCreate(roles) && !IsCreator(existedSalesCase.CreatedBy))
				{
					return false;
				}

				// In these two early stages most fields may change. Product, internal sales person
				// and finished date must stay as stored.
				if (existedSalesCase.CurrentCaseStage == "Initial contact" || existedSalesCase.CurrentCaseStage == "Illustration sent" )
				{
					// An unchanged name and id pair passes. Otherwise at least one of the two must
					// be non-empty.
					var IsValidCaseInfo = (SalesCase.CaseName == existedSalesCase.CaseName && SalesCase.CaseId == existedSalesCase.CaseId) || IsValidCaseNameOrCaseId(SalesCase);
					var Isproductname = SalesCase.ProductName == existedSalesCase.ProductName;
					var IsValidPremiumAmount = SalesCase.PremiumAmount == existedSalesCase.PremiumAmount || IsValidNumberOfDigit(SalesCase.PremiumAmount);
					var IsValidCurrency = SalesCase.Currency == existedSalesCase.Currency || IsAValidCurrency(SalesCase.Currency);
					var IsValidCountry = SalesCase.Country == existedSalesCase.Country || IsAValidCountry(SalesCase.Country);
					var IsValidSpecialAsset = SalesCase.IsSpecialAsset == existedSalesCase.IsSpecialAsset || this.IsValidSpecialAsset(SalesCase.IsSpecialAsset);
					var IsValidIsCaseCompleted = SalesCase.IsCaseCompleted == existedSalesCase.IsCaseCompleted || IsValidBoolean(SalesCase.IsCaseCompleted);
					var IsValidInterSalesPersonId = SalesCase.InternalSalesPersonId == existedSalesCase.InternalSalesPersonId;
					var IsValidCurrentCaseStage = SalesCase.CurrentCaseStage == existedSalesCase.CurrentCaseStage || IsAValidStage(SalesCase);
					var IsValidFinishedDate = SalesCase.FinishedDate == existedSalesCase.FinishedDate;

					return IsValidCaseInfo && Isproductname && IsValidPremiumAmount && IsValidCurrency && IsValidCountry && IsValidSpecialAsset && IsValidIsCaseCompleted && IsValidInterSalesPersonId && IsValidCurrentCaseStage && IsValidFinishedDate;
				}
				else
				{
					// In later stages only the stage and the finished date may change. Each is
					// validated only when it differs from the stored value.
					bool IsValidCurrentCaseStage = true;
					bool IsValidFinishedDate = true;
					if (SalesCase.CurrentCaseStage != existedSalesCase.CurrentCaseStage)
					{
						IsValidCurrentCaseStage = IsAValidStage(SalesCase);
					}
					if (SalesCase.FinishedDate != existedSalesCase.FinishedDate)
					{
						IsValidFinishedDate = IsValidDate(SalesCase.FinishedDate);
					}
					// IsCaseCompleted is not compared in this branch, so it may change here. Every
					// listed field must equal its stored value.
					return SalesCase.CaseName == existedSalesCase.CaseName && SalesCase.CaseId == existedSalesCase.CaseId && SalesCase.PartnerId == existedSalesCase.PartnerId &&
						SalesCase.ProductId == existedSalesCase.ProductId && SalesCase.ProductName == existedSalesCase.ProductName && SalesCase.PremiumAmount == existedSalesCase.PremiumAmount && 
						SalesCase.Currency == existedSalesCase.Currency && SalesCase.Country == existedSalesCase.Country && SalesCase.IsSpecialAsset == existedSalesCase.IsSpecialAsset && 
						SalesCase.AssetDetails == existedSalesCase.AssetDetails && SalesCase.InternalSalesPersonId == existedSalesCase.InternalSalesPersonId && 
						SalesCase.LeadItemId == existedSalesCase.LeadItemId && SalesCase.InternalSalesPersonName == existedSalesCase.InternalSalesPersonName && IsValidCurrentCaseStage && IsValidFinishedDate;
				}
			}			
		}

		/// <summary>
		/// Used to check if the user has provided key ( token )
		/// </summary>
		private bool IsLoginUser(EntityBase arg1, string arg2)
		{
			// Only the presence of a user id is checked; both arguments are ignored.
			return _siteToken.GetSecurityContext().UserId != null;
		}

		/// <summary>
		/// Checks if the signed in user is the creator of the record
		/// </summary>
		private bool IsCreator(string CreatorId)
		{
			// A missing user id never matches, even when CreatedBy is null.
			var userId = _siteToken.GetSecurityContext().UserId;
			return userId != null && userId.Equals(CreatorId);
		}

		#endregion

		/// <inheritdoc />
		public override ValidationResult IsSatisfiedby(SLPCSalesCase entity)
		{
			return Validate(entity);
		}
	}
}
