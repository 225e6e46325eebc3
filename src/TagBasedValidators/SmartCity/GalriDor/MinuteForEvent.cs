/*
 * Validates a Connection whose parent must load as an Event and whose child must load as a Minute,
 * and also requires a user id in the security context. Lookups go through the repository's
 * GetFullItemById using an entity name and type. No type guard is applied, so every Connection
 * passed to IsSatisfiedby runs all three rules.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.GalriDor;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.GalriDor
{
    public class MinuteForEvent : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public MinuteForEvent(
            IValidationRepository validationRepository,
           ISimpleLogger ecapLogger, SecurityContext siteToken) {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            RuleFor(model => model.ChildEntityID)
			.Cascade(CascadeMode.StopOnFirstFailure)
			.Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // The whole Connection is passed so the predicate can read the id it needs. The three
            // rules run independently, so both repository lookups happen even when the login check
            // fails.
            RuleFor(model => model)
			.Cascade(CascadeMode.StopOnFirstFailure)
			.Must(ParentExist).WithMessage("There is no Minute for this parent id(Minute-For-Event)");
            RuleFor(model => model)
			.Cascade(CascadeMode.StopOnFirstFailure)
			.Must(ChildExist).WithMessage("There is no Event for this child id(Minute-For-Event)");
        }

        private bool ParentExist(EntityBase arg1)
        {
            
			var item = arg1 as Connection;
            // The parent id is resolved as an Event; a null result fails this rule with the parent
            // message.
            var b = (Event)validationRepository.GetFullItemById(item.ParentEntityID, "Event", typeof(Event));
            return b != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            
			var item = arg1 as Connection;
            // The child id is resolved as a Minute; a null result fails this rule with the child
            // message.
            var b = (Minute)validationRepository.GetFullItemById(item.ChildEntityID, "Minute", typeof(Minute));
            return b != null;
        }


        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }


        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
