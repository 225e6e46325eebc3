/*
 * Validates a CoverageScope by requiring a logged-in user and a non-empty string Name. The rules
 * are registered once in the constructor and run through IsSatisfiedby.
 */
#pragma warning disable
#pragma warning restore
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using FluentValidation;

using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.AppSuite.DataDefination.Core.Constants;
using Selise.AppSuite.DataDefination.Core.Helpers;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Framework;
using Microsoft.Extensions.Logging;
using CoverageScope = Selise.Ecap.Entities.PrimaryEntities.SLSN.CoverageScope;

namespace TagValidators
{
	public class IsACoverageScope : ITagSpecificValidator<CoverageScope>
	{
		private readonly IValidationRepository validationRepository;
		/// <summary>
		/// Source of the current security context, which IsLoginUser reads on every validation.
		/// </summary>
		private readonly Selise.Ecap.Infrastructure.ISecurityContextProvider siteToken;
		public IsACoverageScope(IValidationRepository validationRepository, Selise.Ecap.Infrastructure.ISecurityContextProvider siteToken)
		{
			this.validationRepository = validationRepository;
			this.siteToken = siteToken;
			// The comparison is on the exact runtime type, so an instance of a subclass of
			// CoverageScope matches no rule and validates with no errors.
			When(model => model.GetType() == typeof(CoverageScope), () =>
			{
				// The login check is attached to Name only so it can join a rule. It is a separate
				// chain, so failing it does not stop the Name checks below.
				RuleFor(model => model.Name).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");

				RuleFor(p => p.Name).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
			});
		}

		/// <summary>
		/// Ignores both the entity and the Name value, and passes whenever the security context
		/// carries a non-null UserId.
		/// </summary>
		private bool IsLoginUser(EntityBase arg1, string arg2)
		{
			return siteToken.GetSecurityContext().UserId != null;
		}

		public override FluentValidation.Results.ValidationResult IsSatisfiedby(CoverageScope entity)
		{
			return Validate(entity);
		}
	}
}
