/*
 * Checks a SiteEquipment: IsSatisfiedby runs the constructor's rules, which require a signed-in
 * user (a non-null UserId in the security context) and a non-null, non-empty SiteId and SiteName.
 * IsValidTimeDuration uses the injected repository to load the ProjectSite whose ItemId equals the
 * equipment's SiteId. It then compares that site's StartDate and EndDate with the equipment's.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities;
using Selise.Ecap.Entities.PrimaryEntities.QA;
using Selise.Ecap.Entities.PrimaryEntities.SCM;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity.QA.Cdp;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity.QC;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.GraphQL.Entity;

namespace TagValidators
{
	public class IsValidSiteEquipment : ITagSpecificValidator<SiteEquipment>
	{
		private readonly IValidationRepository _validationRepository;
		private readonly Selise.Ecap.Infrastructure.ISecurityContextProvider _siteToken;
		private readonly Selise.Ecap.Infrastructure.IRepository repository;
		public IsValidSiteEquipment(IValidationRepository validationRepository, Selise.Ecap.Infrastructure.ISecurityContextProvider siteToken, Selise.Ecap.Infrastructure.IRepository repo)
		{
			_validationRepository = validationRepository;
			_siteToken = siteToken;
			repository = repo;
			// NameDe only anchors the login check, so a failure is reported under NameDe while its
			// value is not read.
			RuleFor(model => model.NameDe).Cascade(CascadeMode.Stop).Must(IsLoginUser)
			.WithMessage("You are not LoggedIn user (IsValidSiteEquipment)");

			RuleFor(model => model.SiteId).Cascade(CascadeMode.Stop).NotNull().NotEmpty()
						.WithMessage("SiteId required (IsValidSiteEquipment)");
			RuleFor(model => model.SiteName).Cascade(CascadeMode.Stop).NotNull().NotEmpty()
						 .WithMessage("SiteName required (IsValidSiteEquipment)");
		}

		private bool IsLoginUser(EntityBase arg1, string arg2)
		{
			return _siteToken.GetSecurityContext().UserId != null;
		}

		public override ValidationResult IsSatisfiedby(SiteEquipment entity)
		{
			return base.Validate(entity);
		}

		/// <summary>
		/// The equipment's period must lie within the site's. For example, with a site running days
		/// 1 to 30, equipment on days 5 to 20 passes, a start on day 0 fails the first test, and an
		/// end on day 31 fails the second. Equal boundary dates pass because only strict
		/// comparisons reject.
		/// </summary>
		private bool IsValidTimeDuration(SiteEquipment equipment)
		{
			var site = this.repository.GetItem<ProjectSite>(s => s.ItemId == equipment.SiteId);
			// When no site matches the SiteId, the range cannot be checked, so the equipment is
			// accepted.
			if (site != null)
			{
				if (site.StartDate > equipment.StartDate)
				{
					return false;
				}

				if (site.EndDate < equipment.EndDate)
				{
					return false;
				}
			}

			return true;
		}
	}
}
