/*
 * Checks a LeanCard before it is accepted. The constructor registers rules for a signed-in user,
 * for non-empty ActivityId, ProjectId and SiteId, and for no other stored card sharing those three
 * values. IsSatisfiedby runs every registered rule through Validate and returns the combined
 * result.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsValidLeanCard : ITagSpecificValidator<LeanCard>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;
        private readonly IRepository mongoRepository;

        public IsValidLeanCard(IValidationRepository validationRepository, ISecurityContextProvider siteToken, IRepository mongoRepo)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;
            mongoRepository = mongoRepo;

            // ActivityId only gives this rule somewhere to attach. IsLoginUser ignores both
            // arguments and passes when the current security context's UserId is not null.
            RuleFor(model => model.ActivityId)
                .Cascade(CascadeMode.Continue)
                .Must((arg1, arg2) => IsLoginUser(arg1, arg2)).WithMessage("You are not LoggedIn user (IsValidLeanCard)");

            // With CascadeMode.Continue, a null value fails both NotNull and NotEmpty and so
            // yields two errors. The custom message is attached only to NotEmpty, so NotNull
            // reports the library's default message.
            RuleFor(model => model.ActivityId)
                .Cascade(CascadeMode.Continue)
                .NotNull()
                .NotEmpty().WithMessage("ActivityId require (IsValidLeanCard)");

            RuleFor(model => model.ProjectId)
                .Cascade(CascadeMode.Continue)
                .NotNull()
                .NotEmpty().WithMessage("ProjectId require (IsValidLeanCard)");

            RuleFor(model => model.SiteId)
                .Cascade(CascadeMode.Continue)
                .NotNull()
                .NotEmpty().WithMessage("SiteId require (IsValidLeanCard)");

            RuleFor(model => model).Cascade(CascadeMode.Continue)
             .Must(arg1 => IsDuplicateLeanCard(arg1))
             .WithMessage("This leancard already exist")
             .WithErrorCode("APP_SHIPMENTS.LEAN_CARD_ALREADY_EXIST");

        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null ? true : false;
        }
        public override ValidationResult IsSatisfiedby(LeanCard entity)
        {

            return Validate(entity);
        }

        private bool IsDuplicateLeanCard(EntityBase entity)
        {

            LeanCard leanNew = entity as LeanCard;

            // The rule passes when no stored card with a different ItemId matches all three keys.
            // Because the card's own ItemId is excluded, an existing card can be saved again.
            // Example: saving card A with project P, site S and activity X fails if card B already
            // holds P, S and X, but passes if only A does.
            LeanCard lean = mongoRepository.GetItem<LeanCard>(l => l.ProjectId == leanNew.ProjectId && l.SiteId == leanNew.SiteId && l.ActivityId == leanNew.ActivityId && l.ItemId != leanNew.ItemId);
            if (lean == null)
                return true;


            return false;
        }
    }
}
