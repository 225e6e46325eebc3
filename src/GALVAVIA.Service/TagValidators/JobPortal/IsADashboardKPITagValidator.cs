/*
 * Fits DashboardKPI into the tag-validator contract without adding rules of its own. The
 * constructor only stores its dependencies, so IsSatisfiedby returns whatever Validate yields for
 * this validator's empty rule set.
 */
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.JobPortal;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsADashboardKPITagValidator : ITagSpecificValidator<DashboardKPI>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsADashboardKPITagValidator(IValidationRepository validationRepository,ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
        }
       
        public override ValidationResult IsSatisfiedby(DashboardKPI entity)
        {
            return this.Validate(entity);
        }
    }
}
