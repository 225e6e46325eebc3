/*
 * Validates GdprContent by requiring both TermAndConditionType and SiteId to be non-null and
 * non-empty. The constructor registers the rules, and IsSatisfiedby runs them through Validate and
 * returns every failure found.
 */
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using FluentValidation;
using FluentValidation.Results;

namespace TagValidators
{
    public class IsValidGdprContent : ITagSpecificValidator<GdprContent>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public IsValidGdprContent(
            IValidationRepository validationRepository,
            ISecurityContextProvider siteToken)
        {

            _validationRepository = validationRepository;
            _siteToken = siteToken;

            RuleFor(model => model.TermAndConditionType).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
           .WithMessage("TermAndConditionType is required (IsValidGdprContent)");

            // This is a separate chain from TermAndConditionType, so content missing both fields
            // reports two failures.
            RuleFor(model => model.SiteId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
           .WithMessage("SiteId is required (IsValidGdprContent)");

        }
        /// <summary>
        /// Returns whether the current security context carries a UserId, ignoring both arguments.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this._siteToken.GetSecurityContext().UserId != null;
        }
        public override ValidationResult IsSatisfiedby(GdprContent entity)
        {
            return Validate(entity);
        }

    }
}
