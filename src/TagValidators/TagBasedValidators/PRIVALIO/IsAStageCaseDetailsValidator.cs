/*
 * Validates a PRIVALIO sales case stage detail with three rules set up in the constructor. The
 * caller must have a user id in the security context, the stage name must match a stored stage,
 * and the start date may not fall after the end date. IsSatisfiedby runs every rule through
 * base.Validate and returns the combined result.
 */
using Selise.Ecap.Entities.PrimaryEntities.PRIVALIO;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using FluentValidation;
using System;
using System.Linq;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class IsAStageCaseDetailsValidation : ITagSpecificValidator<PRIVALIOSalesCaseStageDetail>
    {


        private readonly ISecurityContextProvider _siteToken;
        private readonly IValidationRepository _validationRepository;

        string tagName = "IsAStageCaseDetailsValidation";
        public IsAStageCaseDetailsValidation(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsALoggedInUser)
            .WithMessage("You are not LoggedIn user " + tagName);

            RuleFor(model => model.StageName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsValidStageName)
           .WithMessage("Invalid StageName " + tagName);

            // Targets the whole model so that one predicate can read both dates together.
            RuleFor(model => (PRIVALIOSalesCaseStageDetail)model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsValidDateRange)
            .WithMessage("Invalid Date Range " + tagName);

        }


        /// <summary>
        /// Fails only when both dates are set and the start is later than the end. For example,
        /// start 5 March and end 1 March gives Compare &gt; 0 and false, while equal dates or a
        /// missing date pass.
        /// </summary>
        public bool IsValidDateRange(PRIVALIOSalesCaseStageDetail Event)
        {
            if (Event.StartDate != null)
            {
                if (Event.EndDate != null)
                {
                    if (DateTime.Compare(Event.StartDate.Value, Event.EndDate.Value) > 0)
                        return false;
                }
            }
            return true;
        }

        private bool IsValidStageName(string stageName)
        {
            // Takes the first stored stage whose StageName equals the given one exactly; no match,
            // or a match without an ItemId, fails the rule.
            PRIVALIOSalesCaseStage existsStage = _validationRepository.GetItems<PRIVALIOSalesCaseStage>(x => x.StageName == stageName).FirstOrDefault();

            return (existsStage != null && existsStage.ItemId != null);
        }
        private bool IsALoggedInUser(string arg)
        {
            var userId = _siteToken.GetSecurityContext().UserId;
            return userId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(PRIVALIOSalesCaseStageDetail entity)
        {
            return base.Validate(entity);
        }
    }
}
