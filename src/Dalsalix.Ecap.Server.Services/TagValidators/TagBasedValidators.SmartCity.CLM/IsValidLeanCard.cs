/*
 * Validates a LeanCard. The constructor registers a login rule, three required ids and a
 * uniqueness rule, and IsSatisfiedby runs them all through Validate. Uniqueness is checked against
 * stored cards through the injected IRepository, while the login test reads the SecurityContext.
 * The rules are independent, so the duplicate lookup still runs when an id is missing.
 */
using FluentValidation;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Infrastructure.Repository.Contracts;
using Dalsalix.Ecap.TagValidator;
using DataAccess = Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using DataAccessAuth = Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.UserAndSecurity;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidLeanCard : ITagSpecificValidator<DataAccess.LeanCard>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;
        /// <summary>
        /// Source of the stored cards that IsDuplicateLeanCard searches.
        /// </summary>
        private readonly IRepository mongoRepository;
        public IsValidLeanCard(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken, IRepository mongoRepo)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;
            mongoRepository = mongoRepo;

            // ActivityId carries two rules: this one only names the property for the login
            // failure, and the next checks its value.
            RuleFor(model => model.ActivityId).Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidLeanCard)");

            RuleFor(model => model.ActivityId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ActivityId require (IsValidLeanCard)");
            RuleFor(model => model.ProjectId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ProjectId require (IsValidLeanCard)");
            RuleFor(model => model.SiteId).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("SiteId require (IsValidLeanCard)");

            // A whole-entity rule, so the predicate can compare all three ids and ItemId.
            RuleFor(model => (DataAccess.LeanCard)model).Cascade(CascadeMode.StopOnFirstFailure)
                  .Must(IsDuplicateLeanCard).WithMessage("This leancard already exist");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(DataAccess.LeanCard entity)
        {
            return Validate(entity);
        }

        /// <summary>
        /// Returns true, letting validation pass, when no other stored card shares the new card's
        /// ProjectId, SiteId and ActivityId.
        /// </summary>
        private bool IsDuplicateLeanCard(EntityBase entity){
            var leanNew = entity as DataAccess.LeanCard;
            // Excluding the same ItemId lets an existing card be saved again. If card 1 has
            // project P, site S and activity A, saving card 1 again passes, but a card 2 with P, S
            // and A fails with "already exist".
            var leanOld = mongoRepository.GetItem<DataAccess.LeanCard>(l => l.ProjectId == leanNew.ProjectId && l.SiteId == leanNew.SiteId
                                                                       && l.ActivityId == leanNew.ActivityId && l.ItemId != leanNew.ItemId);

            if (leanOld == null)
            {
                return true;
            }

            return false;
        }
    }
}
