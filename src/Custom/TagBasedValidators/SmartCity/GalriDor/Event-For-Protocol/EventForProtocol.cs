/*
 * Guards the creation of a Connection by requiring a signed-in user and by confirming through the
 * repository that both linked ids refer to existing items. The constructor wires three Must rules
 * to private predicates, and IsSatisfiedby returns FluentValidation's result for them. All three
 * rules are independent of one another, so a single call can report more than one message.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Entity.Constants;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.Constants.GermanRailway;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.Framework;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.GermanRailway;

namespace TagValidators.TagBasedValidators.SmartCity.GalriDor
{
    public class EventForProtocol : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public EventForProtocol(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // IsLoginUser uses the two-argument Must overload (validated object and property
            // value), but both arguments go unused.
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
               .WithMessage("You are not LoggedIn user");
            // The cast here guarantees the predicate sees a Connection, which its as-conversion
            // depends on to avoid a null.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist)
                .WithMessage("There is no Event for this parent id(Event-For-Protocol)");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist)
                .WithMessage("There is no Protocol for this child id(Event-For-Protocol)");


        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Parent existence means the repository returns a non-null Protocol for
            // ParentEntityID.
            var existed = (Protocol)validationRepository.GetFullItemById(connection.ParentEntityID, "Protocol", typeof(Protocol));
            return existed != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Child existence means the repository returns a non-null Event for ChildEntityID.
            var existed = (Event)validationRepository.GetFullItemById(connection.ChildEntityID, "Event", typeof(Event));
            return existed != null;
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // The user id is read from the security context each time validation runs, not once in
            // the constructor.
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            // Runs the registered rules and returns their combined ValidationResult, whose IsValid
            // is true only when no rule failed.
            return Validate(entity);
        }
    }
}
